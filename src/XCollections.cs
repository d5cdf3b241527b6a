/*
 * Extension helpers for Dictionary, List, ICollection, arrays and enumerators: lookups that fall
 * back to a default instead of throwing, random picks with UnityEngine.Random, a top-N selection
 * by value, and sums. Random helpers copy keys or values into a List first and share
 * GetValuesRandom for picking several distinct entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class XCollections
{
    /// <summary>
    /// Adds the key or overwrites its value, so duplicate keys never throw.
    /// </summary>
    public static void SetValue<T, V>(this Dictionary<T, V> dic, T key, V value)
    {
        if (dic.ContainsKey(key))
        {
            dic[key] = value;
            return;
        }
        dic.Add(key, value);
    }

    public static V GetValue<T, V>(this Dictionary<T, V> dic, T key, V def = default)
    {
        if (dic.ContainsKey(key))
        {
            return dic[key];
        }
        return def;
    }

    /// <summary>
    /// Returns default(T) for an empty dictionary; the keys are copied on each call. The int
    /// overload of Random.Range excludes its maximum, so every index is valid.
    /// </summary>
    public static T GetKeyRandom<T, V>(this Dictionary<T, V> dic)
    {
        if (dic.Count > 0)
        {
            List<T> list = new List<T>(dic.Keys);
            return list[UnityEngine.Random.Range(0, list.Count)];
        }
        return default(T);
    }

    public static V GetValueRandom<T, V>(this Dictionary<T, V> dic)
    {
        if (dic.Count > 0)
        {
            return dic[dic.GetKeyRandom<T, V>()];
        }
        return default(V);
    }

    /// <summary>
    /// Returns null rather than an empty list when the dictionary is empty.
    /// </summary>
    public static List<T> GetKeysRandom<T, V>(this Dictionary<T, V> dic, int count, bool canRepaeat = false)
    {
        if (dic.Count > 0)
        {
            List<T> list = new List<T>(dic.Keys);
            return list.GetValuesRandom(count, canRepaeat);
        }
        return null;
    }

    /// <summary>
    /// Picks the count highest values by scanning the remaining entries once per pick. Example:
    /// {a:5, b:9, c:7} with count 2 gives {b:9, c:7}. Among equal values the one enumerated first
    /// wins, since only strictly greater replaces it. When count is at least the size, the input
    /// dictionary itself is returned, not a copy.
    /// </summary>
    public static Dictionary<T, int> GetTop<T>(this Dictionary<T, int> list, int count)
    {
        Dictionary<T, int> remaining = new Dictionary<T, int>(list);
        Dictionary<T, int> top = new Dictionary<T, int>();
        if (count >= list.Count)
        {
            return list;
        }
        for (int i = 0; i < count; i++)
        {
            T key = default(T);
            int num = int.MinValue;
            foreach (KeyValuePair<T, int> keyValuePair in remaining)
            {
                if (keyValuePair.Value > num)
                {
                    num = keyValuePair.Value;
                    key = keyValuePair.Key;
                }
            }
            remaining.Remove(key);
            top.Add(key, num);
        }
        return top;
    }

    /// <summary>
    /// Out-of-range indices, including negatives, give default(T) instead of throwing.
    /// </summary>
    public static T GetValue<T>(this List<T> list, int index)
    {
        if (index < 0 || index >= list.Count)
        {
            return default(T);
        }
        return list[index];
    }

    public static T GetValueRandom<T>(this List<T> list)
    {
        if (list.Count == 0)
        {
            return default(T);
        }
        return list[UnityEngine.Random.Range(0, list.Count)];
    }

    /// <summary>
    /// Copies the whole sequence into a list, so it must be finite.
    /// </summary>
    public static T GetValueRandom<T>(this IEnumerable<T> list)
    {
        return new List<T>(list).GetValueRandom<T>();
    }

    public static T GetValueRandom<T>(this T[] t)
    {
        if (t == null || t.Length == 0)
        {
            return default(T);
        }
        return t[UnityEngine.Random.Range(0, t.Length)];
    }

    public static List<V> GetValuesRandom<T, V>(this Dictionary<T, V> dic, int count, bool canRepaeat = false)
    {
        if (dic.Count > 0)
        {
            List<V> list = new List<V>(dic.Values);
            return list.GetValuesRandom(count, canRepaeat);
        }
        return null;
    }

    /// <summary>
    /// A count of -1 means all entries, which returns a shuffled copy. Entries are picked without
    /// repetition by removing each pick from a working copy, and count is capped at the collection
    /// size. An empty collection gives null.
    /// </summary>
    public static List<T> GetValuesRandom<T>(this ICollection<T> list, int count = -1, bool canRepaeat = false)
    {
        if (count == -1)
        {
            count = list.Count;
        }
        if (list.Count > 0)
        {
            List<T> remaining = new List<T>(list);
            List<T> picked = new List<T>();
            int num = Mathf.Min(list.Count, count);
            for (int i = 0; i < num; i++)
            {
                int index = UnityEngine.Random.Range(0, remaining.Count);
                picked.Add(remaining[index]);
                remaining.RemoveAt(index);
            }
            return picked;
        }
        return null;
    }

    public static float SumList(this IEnumerable<float> list)
    {
        float num = 0f;
        foreach (float value in list)
        {
            num += value;
        }
        return num;
    }

    /// <summary>
    /// Totals accumulate in a float, so integer sums beyond 2^24 lose exactness.
    /// </summary>
    public static float SumList(this IEnumerable<int> list)
    {
        float num = 0f;
        foreach (int value in list)
        {
            num += value;
        }
        return num;
    }

    /// <summary>
    /// Consumes the enumerator from its current position to the end; a null enumerator gives an
    /// empty list.
    /// </summary>
    public static List<T> ToList<T>(this IEnumerator<T> ie)
    {
        List<T> list = new List<T>();
        if (ie == null)
        {
            return list;
        }
        while (ie.MoveNext())
        {
            list.Add(ie.Current);
        }
        return list;
    }
}
