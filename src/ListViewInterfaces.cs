/*
 * Contracts for a recycling list view. The view shows IDisplayItem objects, and a controller
 * supplies the data count, the items and dirty flags. The controller can carry attached
 * components, such as a selection component that raises select, unselect and over-limit events.
 * Each display item keeps an orderIndex for its place on screen and a dataIndex for its position
 * in the data. Refresh gives it the data and the controller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Used by the list view to report each display item it creates.
/// </summary>
public delegate void DisplayItemCallback(IDisplayItem item);

public interface IComp
{
    int compId { get; }
}

public interface ICtrlSelect : IComp
{
    void Select(int dataIndex, bool isSelect);
    void SelectAuto(int dataIndex);
    bool IsSelect(int dataIndex);
    XEvent<int, object> onSelect { get; }
    XEvent<int, object> onUnSelect { get; }
    XEvent onSelectStateChanged { get; }
    /// <summary>
    /// Raised when a selection would go past the limit set by SetMaxSelect.
    /// </summary>
    XEvent onOverMaxSelect { get; }
    int curSelectIndex { get; }
    bool isMultiSelect { get; }
    void SetMaxSelect(int max);
    List<int> GetSelectIndexs();
}

public interface IDisplayItem
{
    int orderIndex { get; set; }
    /// <summary>
    /// orderIndex is the item's slot in the view, and dataIndex is the record it currently shows.
    /// The two differ once items are reused while scrolling.
    /// </summary>
    int dataIndex { get; set; }
    object data { get; }
    void Init(object itemType);
    void Refresh(int orderIndex, int dataIndex, object data, IListViewCtrl ctrl);
    void RefreshSelf(IListViewCtrl ctrl);
    Vector3 Position { get; set; }
    Vector3 Size { get; }
    GameObject gameObject { get; }
    Vector2 povit { get; set; }
}

public interface IListView
{
    DisplayItemCallback onDisplayItemCreate { get; }
    IListViewCtrl ctrl { get; }
    void SetCtrl(IListViewCtrl ctrl, bool refresh = false);
    bool autoUpdateItemCount { get; set; }
    IEnumerable<IDisplayItem> GetDisplayItems();
    void ForceRefresh();
    void Clear();
    Vector2 GetPosition();
    void SetPosition(Vector2 value);
    void ForceRebuild();
}

public interface IListViewCtrl
{
    IListView collectionView { get; set; }
    /// <summary>
    /// Dirty values are ints that default to 1. The collection flag and each per-index flag are set
    /// and read separately.
    /// </summary>
    void SetCollectionDirty(int isDirty = 1);
    int GetCollectionIsDirty();
    void SetDataDirty(int index, int isDirty = 1);
    int GetDataDirty(int index);
    object GetData(int dataIndex);
    int GetCollectionCount();
    void ReloadCollectionData();
    void OnCollectionViewUpdate();
    /// <summary>
    /// The constraints require a class with a public parameterless constructor that implements
    /// IListViewCtrlComp. GetComp only requires IComp.
    /// </summary>
    T AddComp<T>() where T : class, IListViewCtrlComp, new();
    T GetComp<T>() where T : class, IComp;
    IListViewCtrlComp AddComp(Type type);
    IComp GetComp(Type type);
    void ResetComp();
    void OnSetCtrl(IListView listView);
    void OnBeRemoved(IListView listView);
    void RemoveAtIndex(int index);
    int refreshStep { get; set; }
    XEvent<IDisplayItem> OnDisplayItemRefreshed { get; }
}
