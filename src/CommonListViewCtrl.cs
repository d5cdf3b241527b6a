/*
 * Keeps a list view's data in a List<object> and tracks which entries need redrawing, using an int
 * flag for the whole collection and a per-index map of clean entries. Every change sets the
 * collection flag to 1, so the next ListViewCtrlBase.OnCollectionViewUpdate walks the displayed
 * items. It refreshes only those whose index is not marked clean. An index with no map entry
 * counts as dirty, so clearing the map forces every displayed item to refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ILRuntime.CLR.Method;
using XLua;
using UnityEngine.Profiling;

public class CommonListViewCtrl : ListViewCtrlBase
{
    public List<object> list { get; protected set; } = new List<object>();

    public virtual void Add(object data)
    {
        // Per-index flags are kept, so items already clean stay as they are, while the new index
        // has no entry and is refreshed.
        isCollectionDirty = 1;
        list.Add(data);
    }

    /// <summary>
    /// Builds a new list and empties the clean map, so every index is dirty. Unlike the IEnumerable
    /// overload it does not call Clear, so comps are not reset.
    /// </summary>
    public virtual void SetDatas(IEnumerator datas)
    {
        isClean.Clear();
        isCollectionDirty = 1;
        list = new List<object>();
        while (datas.MoveNext())
        {
            list.Add(datas.Current);
        }
    }

    public override void RemoveAtIndex(int index)
    {
        // An index at or past Count is ignored; a negative index reaches List.RemoveAt, which
        // throws ArgumentOutOfRangeException.
        if (index < list.Count)
        {
            isCollectionDirty = 1;
            list.RemoveAt(index);
        }
    }

    public virtual void SetDatas(IEnumerable datas)
    {
        isClean.Clear();
        isCollectionDirty = 1;
        // Clear resets every comp; for ListViewCtrlCompSaveViewPosition this means the next attach
        // will not restore the saved scroll position.
        Clear();
        list = new List<object>();
        foreach (var data in datas)
        {
            list.Add(data);
        }
    }

    public virtual void AddDatas(IEnumerator datas)
    {
        isCollectionDirty = 1;
        while (datas.MoveNext())
        {
            list.Add(datas.Current);
        }
    }

    public virtual void Clear()
    {
        isClean.Clear();
        list.Clear();
        isCollectionDirty = 1;
        foreach (var comp in comps)
        {
            comp.Reset();
        }
    }

    public override int GetCollectionCount()
    {
        return list.Count;
    }

    /// <summary>
    /// Out-of-range indices give null instead of throwing: with 3 items, index 3 and index -1 both
    /// return null, and on an empty list every index does.
    /// </summary>
    public override object GetData(int dataIndex)
    {
        if (dataIndex > list.Count - 1)
        {
            return null;
        }
        if (dataIndex < 0)
        {
            return null;
        }
        return list[dataIndex];
    }

    public void SetArray(object[] data)
    {
        // An object[] is IEnumerable but not IEnumerator, so this goes to the overload that also
        // calls Clear.
        SetDatas(data);
    }

    public override int GetDataDirty(int index)
    {
        if (isClean.ContainsKey(index))
        {
            // Returns 0 only when the index was stored as clean; stored false reads as 1.
            return isClean[index] == true ? 0 : 1;
        }
        else
        {
            return 1;
        }
    }

    public override void SetDataDirty(int index, int isDirty)
    {
        // Any non-zero isDirty is stored as not clean.
        isClean[index] = isDirty == 0;
    }

    Dictionary<int, bool> isClean = new Dictionary<int, bool>();

    public override void ReloadCollectionData()
    {

    }

    public override int GetCollectionIsDirty()
    {
        return isCollectionDirty;
    }

    public override void SetCollectionDirty(int isDirty)
    {
        this.isCollectionDirty = isDirty;
    }

    /// <summary>
    /// Starts at 0, so no refresh pass runs until data is first added or set.
    /// </summary>
    int isCollectionDirty = 0;

}
