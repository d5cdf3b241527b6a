using UnityEngine;
using UnityEngine.UI;
using ILRuntime.CLR.Method;
using XLua;
using UnityEngine.Profiling;

public interface IListViewCtrlComp : IComp
{
    IListViewCtrl ctrl { get; set; }

    void OnAddToCtrl();

    void OnListViewRemoveCtrl(IListView listview);

    void OnListViewSetCtrl(IListView listview);

    void Reset();

    void OnUpdate();
}

/// <summary>
/// Base for controller add-ons. Every hook defaults to doing nothing and only Reset must be
/// written. compId is always 0.
/// </summary>
public abstract class ListViewCtrlCompBase : IListViewCtrlComp
{
    IListViewCtrl _ctrl;

    public IListViewCtrl ctrl
    {
        get { return _ctrl; }
        set
        {
            _ctrl = value;
        }
    }

    public int compId
    {
        get
        {
            return 0;
        }
    }

    /// <summary>
    /// Runs once per add, after ctrl is set and the comp is in the controller's list.
    /// </summary>
    public virtual void OnAddToCtrl()
    {

    }

    public virtual void OnListViewRemoveCtrl(IListView listview)
    {

    }

    public virtual void OnListViewSetCtrl(IListView listview)
    {

    }

    public virtual void OnUpdate()
    {
    }

    public abstract void Reset();
}
