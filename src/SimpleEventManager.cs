/*
 * Provides the same keyed event table as the component version, but as a plain class, so any
 * object can own one through new without tying it to a GameObject. Listeners are grouped by string
 * key into one XEvent per key. That event is created lazily by the first AddListener for the key,
 * with that call's argument count. Send fires the event only if its stored generic type equals the
 * one implied by the call's arguments.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
[System.Serializable]
public class SimpleEventManager
{
    /// <summary>
    /// Holds XEvent, XEvent&lt;T&gt;, XEvent&lt;T,V&gt; or XEvent&lt;T,V,K&gt; per key, stored as
    /// object; every accessor checks or casts back to the expected shape.
    /// </summary>
    Dictionary<string, object> actions = new Dictionary<string, object>();
    public void Clear()
    {
        // Removes whole entries, not just listeners, so a key can afterwards be reused with a
        // different argument count.
        actions.Clear();
    }

    public void Send(string key)
    {
        if (actions.ContainsKey(key))
        {
            if (actions[key] is XEvent)
            {
                (actions[key] as XEvent).Invoke();
            }
            else
            {
                XDebugger.LogError(default, "error");
            }
        }
    }
    public void Send<T>(string key, T arg1)
    {
        if (actions.ContainsKey(key))
        {

            // The match is exact on generic arguments: a listener added as UnityAction<object>
            // does not receive Send("k", "text"), since T is inferred as string here.
            if (actions[key] is XEvent<T>)
            {
                (actions[key] as XEvent<T>).Invoke(arg1);
            }
            else
            {
                XDebugger.LogError(default, "error");
            }
        }

    }
    public void Send<T, V>(string key, T arg1, V arg2)
    {
        if (actions.ContainsKey(key))
        {
            if (actions[key] is XEvent<T, V>)
            {
                (actions[key] as XEvent<T, V>).Invoke(arg1, arg2);
            }
            else
            {
                XDebugger.LogError(default, "error");
            }
        }
    }
    public void Send<T, V, K>(string key, T arg1, V arg2, K arg3)
    {
        if (actions.ContainsKey(key))
        {
            if (actions[key] is XEvent<T, V, K>)
            {
                (actions[key] as XEvent<T, V, K>).Invoke(arg1, arg2, arg3);
            }
            else
            {
                XDebugger.LogError(default, "error");
            }
        }
        else
        {
            // Missing keys are logged only by the three-argument Send; the other overloads return
            // quietly.
            XDebugger.LogError(default, "error");
        }
    }
    public void AddListener(string key, UnityAction callback)
    {
        if (!actions.ContainsKey(key))
            actions[key] = new XEvent();
        (actions[key] as XEvent).AddListener(callback);
    }
    public void AddListener<T>(string key, UnityAction<T> callback)
    {
        if (!actions.ContainsKey(key))
            actions[key] = new XEvent<T>();
        (actions[key] as XEvent<T>).AddListener(callback);
    }
    public void AddListener<T, V>(string key, UnityAction<T, V> callback)
    {
        if (!actions.ContainsKey(key))
            actions[key] = new XEvent<T, V>();
        (actions[key] as XEvent<T, V>).AddListener(callback);
    }
    public void AddListener<T, V, K>(string key, UnityAction<T, V, K> callback)
    {
        if (!actions.ContainsKey(key))
            actions[key] = new XEvent<T, V, K>();
        (actions[key] as XEvent<T, V, K>).AddListener(callback);
    }
    public void RemoveListener(string key, UnityAction callback)
    {
        // Removing under a key that was never registered simply returns.
        if (!actions.ContainsKey(key))
            return;
        (actions[key] as XEvent).RemoveListener(callback);
    }
    public void RemoveListener<T>(string key, UnityAction<T> callback)
    {
        if (!actions.ContainsKey(key))
            return;
        (actions[key] as XEvent<T>).RemoveListener(callback);
    }
    public void RemoveListener<T, V>(string key, UnityAction<T, V> callback)
    {
        if (!actions.ContainsKey(key))
            return;
        (actions[key] as XEvent<T, V>).RemoveListener(callback);
    }
    public void RemoveListener<T, V, K>(string key, UnityAction<T, V, K> callback)
    {
        if (!actions.ContainsKey(key))
            return;
        (actions[key] as XEvent<T, V, K>).RemoveListener(callback);
    }
}
