/*
 * Keeps one selected data index for a list controller, with -1 meaning none. Select marks the
 * collection and both the old and new indices dirty, raises onUnSelect for the old index when
 * GetData returns data for it, stores the new index, then raises onSelect and
 * onSelectStateChanged. Selecting the current index again does nothing unless canUnSelect is set,
 * in which case it clears the selection to -1. SetMaxSelect has no effect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ListViewCtrlSingleSelect : ListViewCtrlCompBase, ICtrlSelect
{
    int _curSelectIndex = -1;
    public int curSelectIndex
    {
        protected set
        {
            this._curSelectIndex = value;
        }
        get
        {
            return this._curSelectIndex;
        }
    }

    public bool canUnSelect;

    readonly XEvent<int, object> _onUnSelect = new XEvent<int, object>();
    public XEvent<int, object> onUnSelect
    {
        get { return _onUnSelect; }
    }

    readonly XEvent<int, object> _onSelect = new XEvent<int, object>();
    public XEvent<int, object> onSelect
    {
        get { return _onSelect; }
    }
    public int compId
    {
        get { return 3; }
    }

    readonly XEvent _onSelectStateChanged = new XEvent();
    public XEvent onSelectStateChanged
    {
        get { return _onSelectStateChanged; }
    }

    public bool isMultiSelect
    {
        get { return false; }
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
        // Reset jumps to index 0 and raises onSelect with GetData(0), without an unselect event or
        // onSelectStateChanged, whatever the list contains.
        curSelectIndex = 0;
        _onSelect.Invoke(curSelectIndex, ctrl.GetData(curSelectIndex));
    }

    public bool IsSelect(IDisplayItem item)
    {
        return item.dataIndex == curSelectIndex;
    }

    public override void OnListViewSetCtrl(IListView listview)
    {
        // Re-announces the current selection when a view attaches; with the initial value this
        // fires onSelect with -1.
        _onSelect.Invoke(curSelectIndex, ctrl.GetData(curSelectIndex));
    }

    public bool IsSelect(int dataIndex)
    {
        return curSelectIndex == dataIndex;
    }

    public void Select(int dataIndex, bool isSelect)
    {
        if (dataIndex == curSelectIndex)
        {
            if (canUnSelect)
            {
                UnSelect();
            }
            return;
        }
        ctrl.SetCollectionDirty();
        ctrl.SetDataDirty(curSelectIndex);
        // Skips onUnSelect when GetData returns null for the old index.
        if (ctrl.GetData(curSelectIndex) != null)
        {
            _onUnSelect.Invoke(curSelectIndex, ctrl.GetData(curSelectIndex));
        }
        ctrl.SetDataDirty(dataIndex);
        curSelectIndex = dataIndex;
        _onSelect.Invoke(curSelectIndex, ctrl.GetData(curSelectIndex));
        _onSelectStateChanged.Invoke();
    }

    public void UnSelect()
    {
        ctrl.SetCollectionDirty();
        ctrl.SetDataDirty(curSelectIndex);
        // Raises onUnSelect even when nothing is selected, passing -1.
        _onUnSelect.Invoke(curSelectIndex, ctrl.GetData(curSelectIndex));
        curSelectIndex = -1;
        _onSelectStateChanged.Invoke();
    }

    public void SelectAuto(int dataIndex)
    {
        // Through Select, calling this on the current index toggles it off only when canUnSelect
        // is set.
        Select(dataIndex, true);
    }

    public void SetMaxSelect(int max)
    {
    }

    public List<int> GetSelectIndexs()
    {
        // Yields [-1] when nothing is selected, never an empty list.
        return new List<int>() { this.curSelectIndex };
    }
}
