/*
 * Helpers for script-facing callers. They check whether a Unity object still exists, invoke
 * methods by reflection after narrowing chosen arguments from long to int, and wrap untyped object
 * callbacks into typed Action delegates of one to six parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class LuaExtends
{
    //判断脚本是否被“释放”
    public static bool IsNil(UnityEngine.Object o)
    {
        // Unity's overloaded == also reports a destroyed object as equal to null, so this catches
        // objects that a plain reference check would still see as alive.
        return o == null;
    }
    public static void CallIntAction(object obj, String method, ArrayList values, params int[] indexs)
    {
        MethodInfo m = obj.GetType().GetMethod(method);
        foreach(int idx in indexs)
        {
            // A boxed value can only be unboxed to its exact type, so a boxed long must be unboxed
            // as long before narrowing. For example, boxed 5L becomes boxed 5. The caller's list
            // is changed in place at each listed index.
            values[idx] = (int)(long)values[idx];
        }
        m.Invoke(obj, values.ToArray());
    }

    public static void CallStaticIntAction(Type t, String method, List<object> values, params int[] indexs)
    {
        MethodInfo m = t.GetMethod(method);
        foreach (int idx in indexs)
        {
            values[idx] = (int)(long)values[idx];
        }
        // Null is passed as the target because the method is looked up on the type and invoked as
        // static.
        m.Invoke(null, values.ToArray());
    }

    public static void CallIntAction(Action<object> action, int arg)
    {
        // The int is boxed to object when it is handed to the untyped action.
        action(arg);
    }
}

/// <summary>
/// Each LuaAction variant builds a typed delegate that forwards its arguments, boxed as object, to
/// the untyped callback, so the callback can be passed where a strongly typed Action is required.
/// </summary>
public class LuaAction<T>
{
    public Action<T> action { get; private set; }
    public LuaAction(Action<object> callback)
    {
        action = (c) =>
        {
            callback(c);
        };
    }
}

public class LuaAction<T, V>
{
    public Action<T, V> action { get; private set; }
    public LuaAction(Action<object, object> callback)
    {
        action = (t, v) =>
        {
            callback(t, v);
        };
    }
}

public class LuaAction<T, V, K>
{
    public Action<T, V, K> action { get; private set; }
    public LuaAction(Action<object, object, object> callback)
    {
        action = (t, v, k) =>
        {
            callback(t, v, k);
        };
    }
}

public class LuaAction<T1, T2, T3, T4>
{
    public Action<T1, T2, T3, T4> action { get; private set; }
    public LuaAction(Action<object, object, object, object> callback)
    {
        action = (t1, t2, t3, t4) =>
        {
            callback(t1, t2, t3, t4);
        };
    }
}

public class LuaAction<T1, T2, T3, T4, T5>
{
    public Action<T1, T2, T3, T4, T5> action { get; private set; }
    public LuaAction(Action<object, object, object, object, object> callback)
    {
        action = (t1, t2, t3, t4, t5) =>
        {
            callback(t1, t2, t3, t4, t5);
        };
    }
}

public class LuaAction<T1, T2, T3, T4, T5, T6>
{
    public Action<T1, T2, T3, T4, T5, T6> action { get; private set; }
    public LuaAction(System.Action<object, object, object, object, object, object> callback)
    {
        action = (t1, t2, t3, t4, t5, t6) =>
        {
            callback(t1, t2, t3, t4, t5, t6);
        };
    }
}
