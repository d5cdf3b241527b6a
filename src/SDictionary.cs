/*
 * Keeps a dictionary saved as one JSON string under its PlayerPrefs key. The constructor loads it
 * and falls back to the given default, which is used as is and not copied, or to a new empty
 * dictionary. Each mutator changes the in-memory dictionary and, unless needSave is false,
 * rewrites the whole JSON.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using ILRuntime.Runtime;

public class SDictionary<T,V> : SData
{
    public Dictionary<T, V> data { private set; get; }
    public SDictionary(string key, Dictionary<T, V> def)
    {
        this.key = key;
        var json = PlayerPrefs.GetString(key);
        // When this yields null, def or a fresh dictionary is used instead.
        data = XJson.FormJson<Dictionary<T, V>>(json, null);
        if (data == null)
        {
            if (def == null)
            {
                data = new Dictionary<T, V>();
            }
            else
            {
                data = def;
            }
        }
    }
    public bool ContainsKey(T key)
    {
        return data.ContainsKey(key);
    }
    public void Add(T key,V value,bool needSave=true)
    {
        // Dictionary.Add throws if the key already exists; use Set or SafeSetOrAdd to overwrite.
        data.Add(key, value);
        if (needSave)
        {
            Save();
        }
    }
    public void RemoveKey(T key, bool needSave = true)
    {
        if (data.ContainsKey(key))
        {
            data.Remove(key);
        }
        // Saves even when the key was absent and nothing changed.
        if (needSave)
        {
            Save();
        }
    }
    /// <summary>
    /// Returns the live dictionary; edits made through it are stored only when Save is called.
    /// </summary>
    public Dictionary<T, V> GetDatas()
    {
        return data;
    }
    public Dictionary<T, V>.KeyCollection GetKeys()
    {
        return data.Keys;
    }
    public Dictionary<T, V>.ValueCollection GetValues()
    {
        return data.Values;
    }
    public V GetValue(T key)
    {
        if (data.ContainsKey(key))
        {
            return data[key];
        }
        return default(V);
    }
    /// <summary>
    /// Reading a missing key stores def under that key and saves at once, so this read changes what
    /// is persisted.
    /// </summary>
    public V SafeGetValue(T key, V def)
    {
        if (data.ContainsKey(key))
        {
            return data[key];
        }
        else
        {
            data.Add(key, def);
            Save();
            return def;
        }

    }
    public void Set(T key,V value,bool needSave=true)
    {
        data[key] = value;
        if (needSave)
        {
            Save();
        }
    }
    public void SafeSetOrAdd(T key,V value, bool needSave = true)
    {
        if (data.ContainsKey(key))
        {
            data[key] = value;
        }
        else
        {
            data.Add(key, value);
        }
        if (needSave)
        {
            Save();
        }
    }
    public void Save()
    {
        // Serializes the whole dictionary, so the cost grows with its size on every save.
        PlayerPrefs.SetString(key, XJson.ToJson(this.data));
    }
}
