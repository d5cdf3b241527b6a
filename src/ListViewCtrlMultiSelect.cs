/*
 * Tracks a multi-selection of data indices for a list controller, in one of two modes. Normally
 * selects holds the chosen indices; after SelectAll(true) every index counts as selected except
 * those in unselects. Each change raises onSelect or onUnSelect with the index and ctrl.GetData
 * for it, then onSelectStateChanged, and onClear fires when selects becomes empty. SetMaxSelect
 * caps the size of selects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ListViewCtrlMultiSelect : ListViewCtrlCompBase, ICtrlSelect
{
    /// <summary>
    /// Reset does not clear this flag, so after Reset in select-all mode every index still reads as
    /// selected.
    /// </summary>
    bool isSelectAll = false;
    public int compId
    {
        get { return 2; }
    }

    public XEvent onClear = new XEvent();

    HashSet<int> selects = new HashSet<int>();

    HashSet<int> unselects = new HashSet<int>();

    readonly XEvent<int, object> _onSelect = new XEvent<int, object>();
    public XEvent<int, object> onSelect
    {
        get { return _onSelect; }
    }

    readonly XEvent<int, object> _onUnSelect = new XEvent<int, object>();
    public XEvent<int, object> onUnSelect
    {
        get { return _onUnSelect; }
    }

    readonly XEvent _onSelectStateChanged = new XEvent();
    public XEvent onSelectStateChanged
    {
        get { return _onSelectStateChanged; }
    }

    public int curSelectIndex
    {
        get
        {
            // Returns whichever member the HashSet yields first, which is not ordered, or -1 when
            // empty; in select-all mode with no explicit selections it is also -1.
            foreach (var id in selects)
            {
                return id;
            }
            return -1;
        }
    }

    public bool isMultiSelect
    {
        get { return true; }
    }

    private XEvent _onOverMaxSelect = new XEvent();

    public XEvent onOverMaxSelect
    {
        private set
        {
            this._onOverMaxSelect = value;
        }
        get
        {
            return this._onOverMaxSelect;
        }
    }


    public override void Reset()
    {
        selects.Clear();
        unselects.Clear();
        onClear.Invoke();
    }

    public bool IsSelect(int id)
    {
        if (isSelectAll)
        {
            return !unselects.Contains(id);
        }
        return selects.Contains(id);
    }

    public void Select(int dataIndex, bool isSelect)
    {
        if (isSelect)
        {
            // Selecting checks only selects, so in select-all mode it still records the index
            // explicitly, whereas unselecting uses IsSelect and so also removes indices that are
            // selected only implicitly.
            if (!selects.Contains(dataIndex))
            {
                SelectOne(dataIndex);
            }
        }
        else
        {
            if (IsSelect(dataIndex))
            {
                UnSelectOne(dataIndex);
            }
        }
    }

    public void SelectAuto(int dataIndex)
    {
        ctrl.SetCollectionDirty();
        ctrl.SetDataDirty(dataIndex);
        if (IsSelect(dataIndex))
        {
            UnSelectOne(dataIndex);
        }
        else
        {
            SelectOne(dataIndex);
        }

    }

    private void SelectOne(int dataIndex)
    {
        // The cap counts only explicit selections: with max 3 and three selected, a fourth call
        // fires onOverMaxSelect and returns with no state change or select events.
        if (this.selects.Count >= maxSelect)
        {
            this.onOverMaxSelect.Invoke();
            return;
        }
        selects.Add(dataIndex);
        if (unselects.Contains(dataIndex))
        {
            unselects.Remove(dataIndex);
        }

        _onSelect.Invoke(dataIndex, ctrl.GetData(dataIndex));
        _onSelectStateChanged.Invoke();
    }

    private void UnSelectOne(int dataIndex)
    {
        selects.Remove(dataIndex);
        if (!unselects.Contains(dataIndex))
        {
            unselects.Add(dataIndex);
        }

        _onUnSelect.Invoke(dataIndex, ctrl.GetData(dataIndex));
        // Depends only on selects, so in select-all mode onClear can fire even though other
        // indices still count as selected.
        if (selects.Count == 0)
        {
            onClear.Invoke();
        }
        _onSelectStateChanged.Invoke();
    }

    public void SelectUnSelectAllAuto()
    {
        SelectAll(!isSelectAll);
    }

    public void SelectAll(bool isSelectAll)
    {
        this.isSelectAll = isSelectAll;
        // Both sets are emptied so the mode flag alone decides; only currently displayed items are
        // marked dirty, and no per-item onSelect or onUnSelect is raised.
        selects.Clear();
        unselects.Clear();
        ctrl.SetCollectionDirty();
        foreach (var item in ctrl.collectionView.GetDisplayItems())
        {
            ctrl.SetDataDirty(item.dataIndex);
        }
        _onSelectStateChanged.Invoke();
    }

    /// <summary>
    /// The default of int.MaxValue means no practical cap.
    /// </summary>
    int maxSelect = int.MaxValue;
    public void SetMaxSelect(int max)
    {
        maxSelect = max;
    }

    public List<int> GetSelectIndexs()
    {
        // A copy; in select-all mode it lists only explicit selections, not the implied ones.
        return new List<int>(selects);
    }
}
