/*
 * Keeps a static registry of GComponent objects keyed by hash code, so Cast returns the registered
 * instance for any object with the same hash, and Check prunes disposed components from both the
 * list and the map.
 */
using FairyGUI;

using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public static class FairyILRObject
{
    static Dictionary<int, GComponent> cache = new Dictionary<int, GComponent>();
    static List<GComponent> values = new List<GComponent>();

    public static GComponent Collect(GComponent obj)
    {
        int hashCode = obj.GetHashCode();
        values.Add(obj);
        cache[hashCode] = obj;
        return obj;
    }

    public static T Cast<T>(object o) where T : class
    {
        if (o == null)
            return null;
        int key = o.GetHashCode();

        if (!cache.ContainsKey(key))
            return o as T;
        return cache[key] as T;
    }

    public static void Check()
    {
        // Walks backward so RemoveAt does not shift items not yet visited.
        for(var i=values.Count - 1; i >= 0; --i)
        {
            var obj = values[i];
            if(obj.isDisposed)
            {
                values.RemoveAt(i);
                if (cache.ContainsKey(obj.GetHashCode()))
                    cache.Remove(obj.GetHashCode());
            }
        }
    }
}
