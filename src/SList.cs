/*
 * Keeps a list saved as one JSON string under its PlayerPrefs key. The constructor loads it and
 * falls back to defData or a new empty list. Each mutator changes the list, raises onValueChanged
 * and then saves unless isSave is false, so listeners run before the write.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UnityEventSList<T> : UnityEvent<SList<T>>
{

}

/// <summary>
/// data对象。
/// </summary>
public class SList<T> : SData
{
    /// <summary>
    /// 交换位置的委托。
    /// </summary>
    /// <param name="index1"></param>
    /// <param name="index2"></param>
    /// <returns></returns>
    public delegate bool ExchangeCompareFunc(int index1, int index2);

    List<T> _data;

    /// <summary>
    /// 数据发生变化时触发。
    /// </summary>
    public UnityEventSList<T> onValueChanged { get; private set; }

    /// <summary>
    /// 当前的List
    /// </summary>
    public List<T> data
    {
        get
        {
            return _data;
        }
    }
    /// <summary>
    /// 默认的List。
    /// </summary>
    public List<T> defData { get; private set; }

    /// <param name="key">PlayerPrefs的Key</param>
    /// <param name="def">默认值</param>
    public SList(string key, List<T> def)
    {
        this.key = key;
        defData = def;
        onValueChanged = new UnityEventSList<T>();
        var json = PlayerPrefs.GetString(key, "");
        if (!string.IsNullOrEmpty(json))
        {
            _data = XJson.FormJson<List<T>>(json, default(List<T>));
        }
        else
        {
            // defData is used as is, so later mutations also change the caller's list.
            _data = defData;
            if (_data == null)
            {
                _data = new List<T>();
            }
        }
    }
    /// <summary>
    /// 手动存储数据。
    /// </summary>
    public void Save()
    {
        // Writes the live list; changes made directly through data are stored only when this is
        // called.
        PlayerPrefs.SetString(key, XJson.ToJson(_data));
    }


    public void Add(T value, bool isSave = true)
    {
        data.Add(value);
        // Raised on every call, even when nothing is added.
        onValueChanged.Invoke(this);
        if (isSave)
        {
            Save();
        }
    }
    public void AddRange(List<T> values, bool isSave = true)
    {
        // List.AddRange throws for a null argument, before any event or save.
        data.AddRange(values);
        onValueChanged.Invoke(this);
        if (isSave)
        {
            Save();
        }
    }
    public void Remove(T value, bool isSave = true)
    {
        data.Remove(value);
        // Raised even when the value was not found and nothing was removed.
        onValueChanged.Invoke(this);
        if (isSave)
        {
            Save();
        }
    }
    public void RemoveAt(int index, bool isSave = true)
    {
        // RemoveAt throws for an index out of range, so neither the event nor the save happens.
        data.RemoveAt(index);
        onValueChanged.Invoke(this);
        if (isSave)
        {
            Save();
        }
    }
}
