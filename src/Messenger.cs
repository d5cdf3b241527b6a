/*
 * Routes named events to listeners, keeping one combined delegate per event name in a table. Add
 * and remove overloads for zero to three arguments all funnel into two private helpers that
 * combine or subtract the handler. Each Broadcast overload casts the stored delegate to its own
 * Action type. It invokes the delegate when the cast succeeds and throws a BroadcastException when
 * it does not. Cleanup empties the whole table.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Named events with zero to three typed arguments. One delegate per event name; a broadcast
/// whose argument types differ from the listeners' throws BroadcastException.
/// </summary>
public class Messenger
{
    public class BroadcastException : Exception
    {
        public BroadcastException(string msg) : base(msg)
        {
        }
    }

    /// <summary>
    /// The stored delegate's type is fixed by the first listener added under that name, and every
    /// later listener and broadcast must match it.
    /// </summary>
    private Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

    public void AddListener(string eventType, Action handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T>(string eventType, Action<T> handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T, U>(string eventType, Action<T, U> handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T, U, V>(string eventType, Action<T, U, V> handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void RemoveListener(string eventType, Action handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T>(string eventType, Action<T> handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T, U>(string eventType, Action<T, U> handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T, U, V>(string eventType, Action<T, U, V> handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void Broadcast(string eventType)
    {
        Delegate d;
        // An event with no listeners is silently ignored.
        if (!eventTable.TryGetValue(eventType, out d))
            return;
        // The cast fails when the argument types differ, for example a Broadcast<long> sent to
        // listeners added as Action<int>.
        var callback = d as Action;
        if (callback == null)
            throw CreateBroadcastSignatureException(eventType);
        // A multicast delegate calls its listeners in the order they were added, and an exception
        // from one stops the rest.
        callback();
    }

    public void Broadcast<T>(string eventType, T arg1)
    {
        Delegate d;
        if (!eventTable.TryGetValue(eventType, out d))
            return;
        var callback = d as Action<T>;
        if (callback == null)
            throw CreateBroadcastSignatureException(eventType);
        callback(arg1);
    }

    public void Broadcast<T, U>(string eventType, T arg1, U arg2)
    {
        Delegate d;
        if (!eventTable.TryGetValue(eventType, out d))
            return;
        var callback = d as Action<T, U>;
        if (callback == null)
            throw CreateBroadcastSignatureException(eventType);
        callback(arg1, arg2);
    }

    public void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
    {
        Delegate d;
        if (!eventTable.TryGetValue(eventType, out d))
            return;
        var callback = d as Action<T, U, V>;
        if (callback == null)
            throw CreateBroadcastSignatureException(eventType);
        callback(arg1, arg2, arg3);
    }

    /// <summary>
    /// Drops every listener of every event.
    /// </summary>
    public void Cleanup()
    {
        eventTable.Clear();
    }

    public BroadcastException CreateBroadcastSignatureException(string eventType)
    {
        return new BroadcastException(string.Format("Broadcasting message \"{0}\" but listeners have a different signature than the broadcaster.", eventType));
    }

    void OnListenerAdding(string eventType, Delegate handler)
    {
        // Delegate.Combine throws ArgumentException when the event already has listeners of
        // another signature.
        Delegate d;
        eventTable.TryGetValue(eventType, out d);
        // Combining with a null d yields the handler alone, and adding the same handler twice
        // makes it run twice per broadcast.
        eventTable[eventType] = Delegate.Combine(d, handler);
    }

    void OnListenerRemoving(string eventType, Delegate handler)
    {
        Delegate d;
        if (!eventTable.TryGetValue(eventType, out d))
            return;
        // Delegate.Remove drops the last matching occurrence; when nothing is left the entry is
        // removed, so a later listener may bring a new signature.
        d = Delegate.Remove(d, handler);
        if (d == null)
            eventTable.Remove(eventType);
        else
            eventTable[eventType] = d;
    }
}
