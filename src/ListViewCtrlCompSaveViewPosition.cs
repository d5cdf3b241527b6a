/*
 * Records the view's scroll position when the controller is detached and applies it when the
 * controller is attached again.
 */
using UnityEngine;
using UnityEngine.UI;
using ILRuntime.CLR.Method;
using XLua;
using UnityEngine.Profiling;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

/// <summary>
/// 保存某一个list上一次滚动到的位置，当重新加载数据时能滚动到之前的位置
/// </summary>
public class ListViewCtrlCompSaveViewPosition : ListViewCtrlCompBase
{
    public Vector2 positoin
    {
        get { return _positoin; }
        set
        {
            _positoin = value;
        }
    }

    Vector2 _positoin;

    bool isInit = false;

    public override void Reset()
    {
        isInit = false;
    }

    public override void OnListViewSetCtrl(IListView listview)
    {
        if (!isInit)
        {
            // The first attach after creation or Reset (for example after
            // CommonListViewCtrl.Clear) only arms the flag. This way fresh data starts at the
            // view's own position.
            isInit = true;
            return;
        }
        listview.SetPosition(positoin);
    }

    public override void OnListViewRemoveCtrl(IListView listview)
    {
        positoin = listview.GetPosition();
    }
}
