/*
 * Holds the state of one dialog line as a set of flags. DialogTypeBase sets these flags while it
 * plays the line. Its Update polls the disposed flag to destroy itself.
 */
using UnityEngine;

public class DialogHandler
{
    public int index;
    public int dialogId
    {
        protected set;
        get;
    }

    public bool isStart
    {
        protected set;
        get;
    }

    public bool isContentComplete
    {
        protected set;
        get;
    }

    public bool isFinish
    {
        get;
        private set;
    }

    public DialogPlayArg arg;

    public bool disposed
    {
        protected set;
        get;
    }

    public DialogHandler(int dialogId, DialogPlayArg arg)
    {
        this.dialogId = dialogId;
        this.arg = arg;
    }

    /// <summary>
    /// Returns -1 when arg.playInOrder is set, otherwise 0. DialogTypeBase.Play passes this value
    /// to AddPending on the view's pending group.
    /// </summary>
    public float GetPendingTime()
    {
        return arg.playInOrder ? -1 : 0;
    }

    public void SetStart()
    {
        isStart = true;
    }

    public void SetContentComplete(bool complete)
    {
        isContentComplete = complete;
    }

    public void SetFinish()
    {
        isFinish = true;
    }

    /// <summary>
    /// Only raises the flag. The matching DialogTypeBase destroys its GameObject on its next
    /// Update.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}
