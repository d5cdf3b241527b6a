/*
 * A list item component that caches its RectTransform in Awake, so Position, Size and povit only
 * work after Awake has run. The four-argument Refresh records the item's order index, data index
 * and data, then passes the data to the one-argument Refresh overload. RefreshSelf replays the
 * stored data through that same overload.
 */
using UnityEngine;

public class UIItemBase : UIBase,IDisplayItem
{

    public object data { protected set; get; }

    protected RectTransform recttrans;

    GameObject IDisplayItem.gameObject => this.gameObject;

    /// <summary>
    /// anchoredPosition is a Vector2, so setting this drops z, and reading it always returns z as
    /// 0.
    /// </summary>
    public Vector3 Position
    {
        set
        {
            recttrans.anchoredPosition = value;
        }
        get
        {
            return recttrans.anchoredPosition;
        }
    }

    /// <summary>
    /// sizeDelta is also a Vector2, so z is discarded here in the same way.
    /// </summary>
    public Vector3 Size
    {
        set
        {
            recttrans.sizeDelta = value;
        }
        get
        {
            return recttrans.sizeDelta;
        }
    }

    public Vector2 povit
    {
        set
        {
            recttrans.pivot = value;
        }
        get
        {
            return recttrans.pivot;
        }
    }


    private int _dataIndex;

    public int dataIndex
    {
        set
        {
            _dataIndex = value;
        }
        get
        {
            return _dataIndex;
        }
    }

    private int _orderIndex;
    public int orderIndex
    {
        set
        {
            _orderIndex = value;
        }
        get
        {
            return _orderIndex;
        }
    }



    protected virtual void Awake()
    {
        // Every RectTransform property above dereferences this field, and it stays null until
        // Awake.
        recttrans = base.GetComponent<RectTransform>();
    }





    public virtual void Refresh(int orderIndex, int dataIndex, object data, IListViewCtrl ctrl)
    {
        this.orderIndex = orderIndex;
        this.dataIndex = dataIndex;
        this.data = data;
        // The stored fields are assigned before the content refresh, so the overload can read
        // orderIndex, dataIndex and data.
        Refresh(data);
    }

    public virtual void RefreshSelf(IListViewCtrl ctrl)
    {
        // This reuses the data from the last four-argument Refresh. Before that call, data is
        // null.
        this.Refresh(data);
    }

}
