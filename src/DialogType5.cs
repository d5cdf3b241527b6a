/*
 * Places a dialog box at the anchored position given by entries 0 and 1 of bean.arg. Any exception
 * is logged.
 */
using System;
using UnityEngine;

public class DialogType5 : DialogTypeBase
{
    protected override void SetOtherInfo(game.tab.DiaLogueBean bean)
    {
        base.SetOtherInfo(bean);

        try
        {
            var pos = new Vector2(0f, 0f);
            pos.x = XString.ToFloat(bean.arg[0], 0);
            pos.y = XString.ToFloat(bean.arg[1], 0);
            root.anchoredPosition = pos;
        }
        catch (Exception e)
        {
            Debug.LogError(e.StackTrace);
        }
    }
}
