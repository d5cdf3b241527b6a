/*
 * Exposes a process-wide message bus through static methods: broadcasts and listener calls are
 * forwarded to one Messenger held in a static field, and a second static table maps a message name
 * to a single value-returning function. InitModule must run before any forwarding call, because it
 * creates the Messenger they all use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MessageManager : GameModuleBase
{
    private static Messenger gameMessenger;

    /// <summary>
    /// One function per message name, kept apart from the Messenger and not touched by
    /// DisposeModule.
    /// </summary>
    static Dictionary<string, Func<object, object>> funcs = new Dictionary<string, Func<object, object>>();

    public override void InitModule(params object[] args)
    {
        gameMessenger = new Messenger();
        IsInit = true;
    }

    public override void DisposeModule()
    {
        gameMessenger.Cleanup();
    }

    public static void Broadcast(string message)
    {
        gameMessenger.Broadcast(message);
    }

    public static void Broadcast<T>(string message, T arg1)
    {
        gameMessenger.Broadcast(message, arg1);
    }

    public static void Broadcast<T, V>(string message, T arg1, V arg2)
    {
        gameMessenger.Broadcast(message, arg1, arg2);
    }

    public static void Broadcast<T, V, K>(string message, T arg1, V arg2, K arg3)
    {
        gameMessenger.Broadcast(message, arg1, arg2, arg3);
    }

    public static void AddListener(string message, System.Action callback)
    {
        gameMessenger.AddListener(message, callback);
    }

    public static void AddListener<T>(string message, System.Action<T> callback)
    {
        gameMessenger.AddListener(message, callback);
    }

    public static void AddListener<T, V>(string message, System.Action<T, V> callback)
    {
        gameMessenger.AddListener(message, callback);
    }

    public static void AddListener<T, V, K>(string message, System.Action<T, V, K> callback)
    {
        gameMessenger.AddListener(message, callback);
    }
    public static void RemoveListener(string message, System.Action callback)
    {
        gameMessenger.RemoveListener(message, callback);
    }

    public static void RemoveListener<T>(string message, System.Action<T> callback)
    {
        gameMessenger.RemoveListener(message, callback);
    }

    public static void RemoveListener<T, V>(string message, System.Action<T, V> callback)
    {
        gameMessenger.RemoveListener(message, callback);
    }

    public static void RemoveListener<T, V, K>(string message, System.Action<T, V, K> callback)
    {
        gameMessenger.RemoveListener(message, callback);
    }

    public static void AddListenFunc(string message, System.Func<object, object> func)
    {
        // Indexer assignment replaces any function already stored under this name rather than
        // adding a second one.
        funcs[message] = func;
    }
    public static void RemoveListenFunc(string key)
    {
        if (funcs.ContainsKey(key))
        {
            funcs.Remove(key);
        }
    }

    public static object SendFunc(string message, object arg)
    {
        if (funcs.ContainsKey(message))
        {
            return funcs[message].Invoke(arg);
        }
        // An unknown name yields null, the same result as a function that returns null, so callers
        // cannot tell the two apart.
        return null;
    }

    public static void CleanUpMessages()
    {
        gameMessenger.Cleanup();
        // Unlike DisposeModule, this also empties the function table.
        funcs.Clear();

    }

}
