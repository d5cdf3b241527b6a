/*
 * Groups the handlers for a list of dialog ids that share one DialogPlayArg. DialogManager creates
 * a group and passes it to the dialog window.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogHandlerGroup
{
    public List<DialogHandler> dialogs
    {
        private set;
        get;
    }

    public DialogPlayArg arg;

    public bool isFinish
    {
        private set;
        get;
    }

    public DialogHandlerGroup(List<int> dialogIds, DialogPlayArg arg)
    {
        dialogs = new List<DialogHandler>();

        this.arg = arg;

        // Creates one handler per id, in list order. Duplicate ids get separate handlers, and an
        // empty list gives an empty group.
        for (int i = 0; i < dialogIds.Count; i++)
        {
            var dialog = new DialogHandler(dialogIds[i], arg);
            dialogs.Add(dialog);
        }
    }

    public virtual void SetAllFinish()
    {
        isFinish = true;
    }

    /// <summary>
    /// Only sets the group's finish flag. It does not touch the individual handlers.
    /// </summary>
    public virtual void SkipAll()
    {
        SetAllFinish();
    }

    /// <summary>
    /// Marks every handler finished but does not set their disposed flag.
    /// </summary>
    public virtual void Dispose()
    {
        foreach(var dialog in dialogs)
        {
            dialog.SetFinish();
        }
    }
}
