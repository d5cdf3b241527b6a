/*
 * Game module that starts dialogs. InitModule publishes the module as the static instance, and
 * DisposeModule clears it. Play and PlayList wrap the ids in a DialogHandlerGroup, show the dialog
 * window with it, and return it so callers can follow or skip playback.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogManager : GameModuleBase
{
    private static DialogManager _instance;
    /// <summary>
    /// Stays null before InitModule and after DisposeModule.
    /// </summary>
    public static DialogManager instance
    {
        private set
        {
            _instance = value;
        }
        get
        {
            return _instance;
        }
    }

    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        instance = this;
    }

    public virtual DialogHandlerGroup Play(int dialogId, DialogPlayArg arg)
    {
        // A single id is wrapped in a one-element list, so it plays through the same path as
        // PlayList.
        return PlayList(new List<int> { dialogId }, arg);
    }

    public virtual DialogHandlerGroup PlayList(List<int> ids, DialogPlayArg arg)
    {
        var group = new DialogHandlerGroup(ids, arg);
        UIConst.DialogWindow.Show(group);
        return group;
    }

    public override void DisposeModule()
    {
        base.DisposeModule();
        instance = null;
    }
}
