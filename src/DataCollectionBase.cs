/*
 * Stores values keyed by their own uid in a dictionary, while a parallel key list keeps insertion
 * order so items can also be read or removed by position. Every change goes through SetValue,
 * RemoveValue, RemoveAtIndex or Clear, which keep the dictionary and the list in step and stamp
 * each value's isDirty with 1 when stored or -1 when dropped. Bulk setters and removers also set
 * the collection's own isDirty to 1.
 */
using System;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class DataCollectionBase<TKey, TValue> : IDataCollection<TKey, TValue>
   where TValue : class, IValue<TKey>
{
    protected Dictionary<TKey, TValue> datas = new Dictionary<TKey, TValue>();
    /// <summary>
    /// Holds each uid once, in the order it was first added; replacing a value keeps its position.
    /// </summary>
    protected List<TKey> keys = new List<TKey>();
    public TValue this[TKey key]
    {
        get
        {
            // Throws KeyNotFoundException for a missing key, unlike GetData, which returns null.
            return datas[key];
        }
    }

    public abstract int collectionID
    {
        get;
    }

    public int isDirty
    {
        get; set;
    }

    public virtual void Clear()
    {
        isDirty = 1;
        foreach (var item in datas.Values)
        {
            item.isDirty = -1;
        }
        datas.Clear();
        keys.Clear();
    }
    public virtual bool Contains(TKey uid)
    {
        return datas.ContainsKey(uid);
    }

    /// <summary>
    /// Unlike Clear, this drops everything without marking the values or the collection dirty.
    /// </summary>
    public virtual void Dispose()
    {
        datas.Clear();
        keys.Clear();
    }

    public virtual Dictionary<TKey, TValue> GetDic()
    {
        return this.datas;
    }

    public virtual void ReSetValues(IEnumerator<TValue> dataList)
    {
        Clear();
        SetValues(dataList);
    }

    public virtual void SetValues(IEnumerator<TValue> dataList)
    {
        while (dataList.MoveNext())
        {
            SetValue(dataList.Current);
        }
        isDirty = 1;
    }

    public virtual void SetValue(TValue value)
    {
        value.isDirty = 1;
        // Only new uids are appended: setting A, B, then A again leaves keys as [A, B] with A's
        // value replaced.
        if (!datas.ContainsKey(value.uid))
        {
            keys.Add(value.uid);
        }

        datas[value.uid] = value;
    }

    public virtual void RemoveValues(IEnumerator<TKey> ids)
    {
        while (ids.MoveNext())
        {
            RemoveValue(ids.Current);
        }
        isDirty = 1;
    }

    public virtual void RemoveValue(TKey id)
    {
        if (datas.ContainsKey(id))
        {
            datas[id].isDirty = -1;
            datas.Remove(id);
            keys.Remove(id);
        }
    }

    public TValue GetValueWithIndex(int index)
    {
        // Out-of-range indexes on either side return null instead of throwing.
        if (index < 0)
        {
            return default(TValue);
        }
        if (index >= keys.Count)
        {
            return default(TValue);
        }
        return datas[keys[index]];
    }

    public List<TKey> GetKeys()
    {
        // Returns the internal list itself, not a copy, so it reflects later adds and removes.
        return keys;
    }

    public virtual void RemoveAtIndex(int index)
    {
        if (index < 0 || index > keys.Count - 1)
        {
            return;
        }
        TKey id = keys[index];
        datas[id].isDirty = -1;
        datas.Remove(id);
        keys.RemoveAt(index);
    }

    public TValue GetData(TKey key)
    {
        if (datas.ContainsKey(key))
        {
            return datas[key];
        }
        return default(TValue);
    }
    public int Count
    {
        get { return this.datas.Count; }
    }
}
