/*
 * Keeps a hash set saved as one JSON string under its PlayerPrefs key. Init reads it back and uses
 * defData, or a new empty set, when nothing is stored. Add and Remove change the set and save
 * unless told not to, and Save rewrites the whole JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// data对象。
/// </summary>
public class SHashSet<T> : SData
{
    /// <param name="key">PlayerPrefs的Key</param>
    /// <param name="def">默认值</param>
    public SHashSet(string key, HashSet<T> def)
    {
        this.key = key;
        defData = def;
        // Init must run after defData is assigned because it falls back to it.
        Init();
    }

    /// <summary>
    /// 初始化。
    /// </summary>
    public void Init()
    {
        var json = UnityEngine.PlayerPrefs.GetString(key, "");
        if (!string.IsNullOrEmpty(json))
        {
            _data = XJson.FormJson<HashSet<T>>(json, default(HashSet<T>));
        }
        else
        {
            // The default set is used as is, so later Adds also change the object the caller
            // passed in.
            _data = defData;
            if (_data == null)
            {
                _data = new HashSet<T>();
            }
        }
    }


    /// <summary>
    /// 当前的hashset
    /// </summary>
    HashSet<T> _data { set; get; }
    /// <summary>
    /// 当前的hashset
    /// </summary>
    public HashSet<T> data
    {
        get
        {
            return _data;
        }
    }
    /// <summary>
    /// 默认的hashset
    /// </summary>
    public HashSet<T> defData;
    /// <summary>
    /// 手动存储数据。
    /// </summary>
    public void Save()
    {
        UnityEngine.PlayerPrefs.SetString(key, XJson.ToJson(_data));
    }
    public bool Add(T value, bool isSave = true)
    {
        // A duplicate returns false without saving; true means the value was new.
        if (data.Contains(value))
        {
            return false;
        }
        data.Add(value);
        if (isSave)
        {
            Save();
        }
        return true;
    }
    public void Remove(T value, bool isSave = true)
    {
        // Saves even if the value was not in the set.
        data.Remove(value);
        if (isSave)
        {
            Save();
        }
    }
    public string GetKey()
    {
        return key;
    }
}
