/*
 * Places a dialog box near a fight target. Entries 0 and 1 of bean.arg select the target, and
 * entries 2 and 3 add an offset.
 */
using System;
using UnityEngine;

public class DialogType4 : DialogTypeBase
{
    protected override void SetOtherInfo(game.tab.DiaLogueBean bean)
    {
        base.SetOtherInfo(bean);

        // Outside a fight scene the position is left as the base type set it.
        if (FightScene.instance == null)
            return;

        try
        {
            var targetGroup = XString.ToInt(bean.arg[0], 0);
            var targetIndex = XString.ToInt(bean.arg[1], 0);
            Vector3 pos = FightScene.instance.animProvider.GetTarget(targetGroup, targetIndex).GetBaseStationPosition();
            // Converts the target's world position into UI root space through the fight camera.
            pos = UIManager.instance.Root.WorldToLocal(pos, FightScene.instance.fightCam.Cam);
            pos.x += XString.ToFloat(bean.arg[2], 0);
            pos.y += XString.ToFloat(bean.arg[3], 0);
            pos.z = 0f;
            // The fixed vector is subtracted before the result becomes the anchored position.
            root.anchoredPosition = pos - new Vector3(375f, 667f);
        }
        catch (Exception e)
        {
            Debug.LogError(e.StackTrace);
        }
    }
}
