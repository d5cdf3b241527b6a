/*
 * Holds data collections indexed by each collection's collectionID and runs a one-time setup. Init
 * calls AddListeners, ReloadCollections and InitOthers in that order and then sets IsInit, so
 * repeated calls do nothing. Subclasses register collections through AddCollection; Dispose
 * disposes and drops every collection, then removes listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class DataCollectionManagerBase<TKey, TValue> : IDisposable
{
    protected Dictionary<int, IDataCollection<TKey, TValue>> collections = new Dictionary<int, IDataCollection<TKey, TValue>>();

    public bool IsInit
    {
        get; protected set;
    }

    public virtual void Init(params object[] args)
    {
        if (IsInit)
        {
            return;
        }
        AddListeners();
        ReloadCollections();
        InitOthers();
        IsInit = true;
    }

    protected virtual void InitOthers()
    {
    }

    protected abstract void AddListeners();

    protected abstract void RemoveListeners();

    protected T AddCollection<T>() where T : IDataCollection<TKey, TValue>, new()
    {
        T result = new T();
        // A second collection with the same collectionID replaces the first.
        collections[result.collectionID] = result;
        return result;
    }

    protected abstract void ReloadCollections();

    public virtual IDataCollection<TKey, TValue> GetCollection(int type)
    {
        if (collections.ContainsKey(type))
            return collections[type];
        return null;
    }

    public virtual int GetCollectionDatasNum(int connectionID)
    {
        // Counts the collection's key list; an unknown id gives 0.
        if (collections.ContainsKey(connectionID))
            return collections[connectionID].GetKeys().Count;
        return 0;
    }

    public TValue GetData(int collectionID, TKey uid)
    {
        // No guard: an unknown collectionID throws KeyNotFoundException, and a missing uid goes to
        // that collection's indexer, which in DataCollectionBase also throws.
        return collections[collectionID][uid];
    }

    public virtual void Dispose()
    {
        foreach (var item in collections)
        {
            item.Value.Dispose();
        }
        collections.Clear();
        RemoveListeners();
    }
}
