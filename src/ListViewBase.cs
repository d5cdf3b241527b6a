/*
 * Unity component base for a list view bound to one controller. Each frame Update forwards to the
 * controller's OnCollectionViewUpdate and then runs UpdateCheck, which applies a position queued
 * by SetPosition. SetCtrl detaches the previous controller, links view and controller both ways,
 * optionally refreshes, and finally notifies the new controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class ListViewBase : MonoBehaviour, IListView
{
    IListViewCtrl _ctrl;
    public IListViewCtrl ctrl
    {
        set
        {
            this._ctrl = value;
        }
        get
        {
            return this._ctrl;
        }
    }

    bool _autoUpdateItemCount = true;
    public bool autoUpdateItemCount
    {
        set
        {
            this._autoUpdateItemCount = value;
        }
        get
        {
            return this._autoUpdateItemCount;
        }
    }

    DisplayItemCallback _onDisplayItemCreate;
    public DisplayItemCallback onDisplayItemCreate
    {
        set
        {
            this._onDisplayItemCreate = value;
        }
        get
        {
            return this._onDisplayItemCreate;
        }
    }

    public abstract void Clear();

    public abstract void ForceRefresh();

    public abstract IEnumerable<IDisplayItem> GetDisplayItems();

    public abstract Vector2 GetPosition();

    public abstract void ForceRebuild();

    protected virtual void Update()
    {
        // The view does no per-frame work until a controller is set.
        if (ctrl == null)
        {
            return;
        }
        ctrl.OnCollectionViewUpdate();
        UpdateCheck();
    }

    protected bool needSetPosition;
    protected Vector2 needSetPositionValue;
    protected virtual void UpdateCheck()
    {
        if (needSetPosition)
        {
            SetPositionNow();
        }
    }

    public void SetCtrl(IListViewCtrl ctrl, bool refresh = false)
    {
        if (this.ctrl != null)
        {
            // The old controller is told it is being removed before the new one replaces it.
            this.ctrl.OnBeRemoved(this);
        }
        this.ctrl = ctrl;
        // A null ctrl argument throws here, after the field has already been overwritten.
        ctrl.collectionView = this;
        if (refresh)
        {
            ForceRefresh();
        }

        // Runs after the optional refresh.
        this.ctrl.OnSetCtrl(this);
    }

    /// <summary>
    /// Position requests are deferred to the next Update rather than applied immediately.
    /// </summary>
    public virtual void SetPosition(Vector2 value)
    {
        needSetPosition = true;
        needSetPositionValue = value;
    }

    /// <summary>
    /// The base only clears the pending request; an override that moves the view must read
    /// needSetPositionValue before calling this, since the value is reset to zero.
    /// </summary>
    public virtual void SetPositionNow()
    {
        needSetPosition = false;
        needSetPositionValue = Vector2.zero;
    }
}
