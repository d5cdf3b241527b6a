/*
 * Keeps one shared registry from a data name to a combined delegate. Set adds a provider, Remove
 * detaches it and drops the name once none remain, and Get calls whatever is registered or returns
 * the caller's default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DataGetter
{
    public static DataGetter instance { private set; get; } = new DataGetter();

    private Dictionary<string, Func<object, object>> datas = new Dictionary<string, Func<object, object>>();

    public void Clear()
    {
        datas.Clear();
    }
    public object Get(string dataName, object arg, object def = null)
    {
        if (datas.ContainsKey(dataName))
        {
            // When several providers are combined, all of them run, but only the last-added one's
            // return value comes back.
            return datas[dataName](arg);
        }
        return def;
    }

    public void Set(string dataName, Func<object, object> value)
    {
        if (!datas.ContainsKey(dataName))
        {
            // Seeding null is needed because += reads the entry first, which would throw for a
            // missing key.
            datas[dataName] = null;
        }
        datas[dataName] += value;
    }

    public void Remove(string dataName, Func<object, object> value)
    {
        if (datas.ContainsKey(dataName))
        {
            datas[dataName] -= value;
            if (datas[dataName] == null)
            {
                datas.Remove(dataName);
            }
        }
    }
}
