/*
 * Runs an action on a newly created thread and then, if one was given, a callback on that same
 * thread. Create fills in both delegates and Start launches the work.
 */
using System;
using System.Threading;

public class AsyGo
{
    System.Action action;
    System.Action callback;
    bool isFinish;

    public static AsyGo Create(System.Action action,System.Action callback)
    {
        return new AsyGo()
        {
            action = action,
            callback = callback,
        };
    }


    Thread childThread;
    /// <summary>
    /// Each call creates a new thread, so calling Start twice runs the action twice.
    /// </summary>
    public void Start()
    {
        ThreadStart threadStart = new ThreadStart(DoNow);
        childThread = new Thread(threadStart);
        childThread.Start();
    }

    void DoNow()
    {
        action.Invoke();
        if (callback!=null)
        {
            callback.Invoke();
        }
        // Thread.Abort is not supported on .NET; returning here ends the thread.
        isFinish = true;
    }
}
