/*
 * Base controller between a list view and its data. It keeps a list of add-on comps and forwards
 * view events to them in the order they were added: being set on a view, being removed, and each
 * view update. On a view update it redraws displayed items whose data is dirty, then clears the
 * collection flag. Subclasses supply the data and the 0/1 dirty values through the abstract
 * methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ILRuntime.CLR.Method;
using XLua;
using UnityEngine.Profiling;

public abstract class ListViewCtrlBase : IListViewCtrl
{
    IListView _collectionView;

    int _refreshStep = 60;

    protected List<IListViewCtrlComp> comps = new List<IListViewCtrlComp>();

    /// <summary>
    /// Readonly, so the property always returns the same instance and subscriptions last as long as
    /// the controller.
    /// </summary>
    readonly XEvent<IDisplayItem> _onDisplayItemRefreshed = new XEvent<IDisplayItem>();

    public IListView collectionView
    {
        get { return _collectionView; }
        set
        {
            _collectionView = value;
        }
    }

    public int refreshStep
    {
        get
        {
            return _refreshStep;
        }
        set
        {
            _refreshStep = value;
        }
    }

    public XEvent<IDisplayItem> OnDisplayItemRefreshed
    {
        get
        {
            return _onDisplayItemRefreshed;
        }
    }

    /// <summary>
    /// Update notified by ListView when it is refreshed
    /// ListView刷新时会通知IListViewCtrl调用OnCollectionViewUpdate
    /// </summary>
    public virtual void OnCollectionViewUpdate()
    {
        // 调用comp的OnUpdate
        foreach (var comp in comps)
        {
            comp.OnUpdate();
        }

        // Comps get OnUpdate on every view update, even when the early return below skips the
        // refresh.
        if (GetCollectionIsDirty() == 0)
        {
            return;
        }

        // Only items the view currently displays are refreshed. GetData can return null for an
        // index outside the data.
        var dataIt = collectionView.GetDisplayItems();
        foreach (var item in dataIt)
        {
            if (GetDataDirty(item.dataIndex) == 1)
            {
                // The item receives the controller itself as its last argument.
                item.Refresh(item.orderIndex, item.dataIndex, GetData(item.dataIndex), this);
            }
        }

        // Only the collection flag is reset here. Per-index flags stay as they are until
        // SetDataDirty is called, so in CommonListViewCtrl an index refreshes on every dirty pass
        // until it is marked clean.
        SetCollectionDirty(0);
    }

    public virtual T AddComp<T>() where T : class, IListViewCtrlComp, new()
    {
        foreach (var comp in comps)
        {
            // Matches with 'is', so a comp that derives from T is returned instead of adding a
            // second one.
            if (comp is T)
            {
                return comp as T;
            }
        }

        var result = new T();
        // ctrl is assigned before OnAddToCtrl so the hook can already use it.
        result.ctrl = this;
        comps.Add(result);

        result.OnAddToCtrl();

        return result;
    }

    public virtual T GetComp<T>() where T : class, IComp
    {
        for (int i = 0; i < comps.Count; i++)
        {
            if (comps[i] is T)
            {
                return comps[i] as T;
            }
        }
        return null;
    }

    public virtual void ResetComp()
    {
        foreach (var comp in comps)
        {
            comp.Reset();
        }
    }

    public IListViewCtrlComp AddComp(Type typs)
    {
        // Unlike AddComp<T>, there is no duplicate check. A type that does not implement
        // IListViewCtrlComp gives null here, and the next line then throws NullReferenceException.
        var result = Activator.CreateInstance(typs) as IListViewCtrlComp;
        result.ctrl = this;
        comps.Add(result);
        result.OnAddToCtrl();
        return result;
    }
    
    public IComp GetComp(Type typs)
    {
        for (int i = 0; i < comps.Count; i++)
        {
            // Compares FullName exactly, so unlike GetComp<T> a derived comp type does not match.
            if (comps[i].GetType().FullName == typs.FullName)
            {
                return comps[i] as IComp;
            }
        }
        return null;
    }

    /// <summary>
    /// 本IListViewCtrl被设置到ListView上时，通知所有的comp
    /// </summary>
    /// <param name="listView"></param>
    public void OnSetCtrl(IListView listView)
    {
        foreach (var comp in comps)
        {
            comp.OnListViewSetCtrl(listView);
        }
    }

    /// <summary>
    /// 本IListViewCtrl从ListView上移除时，通知所有的comp
    /// </summary>
    /// <param name="listView"></param>
    public void OnBeRemoved(IListView listView)
    {
        foreach (var comp in comps)
        {
            comp.OnListViewRemoveCtrl(listView);
        }
    }

    public abstract int GetCollectionCount();
    public abstract object GetData(int dataIndex);
    /// <summary>
    /// Implementations return 1 for dirty and 0 for clean; OnCollectionViewUpdate refreshes only on
    /// 1 and skips its pass when GetCollectionIsDirty returns 0.
    /// </summary>
    public abstract int GetDataDirty(int index);
    public abstract void ReloadCollectionData();
    public abstract void SetDataDirty(int index, int isDirty);
    public abstract void SetCollectionDirty(int isDirty);
    public abstract int GetCollectionIsDirty();

    public abstract void RemoveAtIndex(int index);
}
