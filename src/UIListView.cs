using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

#if UNITY_EDITOR
using UnityEditor;
#endif
public class UIListView : ListViewBase
{
    public GameObject item;

    public Vector2 itemSize;

    public bool isLoop = false;

    Vector2 _itemOffset;

    public Vector2 itemOffset { private set { _itemOffset = value; } get { return _itemOffset; } }

    RectTransform _contentRoot;

    public RectTransform contentRoot { protected set { _contentRoot = value; } get { return _contentRoot; } }

    ScrollRect _scroll;

    public ScrollRect scroll { protected set { _scroll = value; } get { return _scroll; } }

    protected RectTransform scrollRectRect;

    private Vector2 _viewSize;

    public Vector2 viewSize { private set { _viewSize = value; } get { return _viewSize; } }

    private Vector2 _pandding;

    public Vector2 pandding { set { _pandding = value; } get { return _pandding; } }

    private int _hv;

    public int hv { private set { _hv = value; } get { return _hv; } }

    private int _totalItemCount;

    public int totalItemCount { private set { _totalItemCount = value; } get { return _totalItemCount; } }

    private int _eachGroupCount;

    public int eachGroupCount { private set { _eachGroupCount = value; } get { return _eachGroupCount; } }

    private int _needShowRowsCount;

    public int needShowRowsCount { private set { _needShowRowsCount = value; } get { return _needShowRowsCount; } }

    private int _totalGroups;

    public int totalGroups { private set { _totalGroups = value; } get { return _totalGroups; } }

    private int startGroupIndex;

    protected int endGroupIndex
    {
        get
        {
            if (isLoop)
            {
                return startGroupIndex + needShowRowsCount + 1;
            }
            else
            {
                return Mathf.Min((startGroupIndex + needShowRowsCount + 1), totalGroups);
            }
        }
    }

    protected readonly Dictionary<int, IDisplayItem> items = new Dictionary<int, IDisplayItem>();
    protected Stack<IDisplayItem> itemPool = new Stack<IDisplayItem>();

    protected readonly Queue<int> needRefresh = new Queue<int>();

    protected int lastStartGroupIndex { private set; get; }

    public bool isInit { private set; get; }

    private bool isDirty { get; set; }

    public Type itemType;

    public readonly XEvent<IDisplayItem> OnItemSetedPosition = new XEvent<IDisplayItem>();

    private IDisplayItem CreateNewItem(GameObject go)
    {
        return go.AddComponent(itemType) as IDisplayItem;
    }

    private void Awake()
    {
        OnCreateItem = CreateNewItem;

        scroll = GetComponent<ScrollRect>();
        hv = scroll.horizontal ? 0 : 1;
        lastStartGroupIndex = -100;
        scrollRectRect = GetComponent<RectTransform>();
        contentRoot = scroll.content;
        CheckSize();
    }

    object initArg;

    public bool autoUpdateCount = true;

    protected override void UpdateCheck()
    {
        base.UpdateCheck();
        RefreshQ();
        CheckRefresh(false);
    }

    public UIListView SetItemType<T>() where T : IDisplayItem
    {
        itemType = typeof(T);
        return this;
    }

    public void SetHv(int hv)
    {
        this.hv = hv;
        scroll.horizontal = hv == 0;
        scroll.vertical = hv != 0;
    }

    public Func<GameObject, IDisplayItem> OnCreateItem;

    private void CheckSize()
    {
        viewSize = new Vector2(scrollRectRect.rect.width, scrollRectRect.rect.height);
    }

    public Action onResetContentSize;

    public void ResetSize()
    {
        CheckSize();
        if (itemSize.x < 1 || itemSize.y < 1)
        {
            XDebugger.LogError(20, "itemSize太小");
        }
        var x = (int)(viewSize.x / itemSize.x);
        var y = (int)(viewSize.y / itemSize.y);
        float paddingX = 0;
        float paddingY = 0;
        if (hv == 0)
        {
            eachGroupCount = Mathf.Max(1, y);
            needShowRowsCount = x + 2;
            paddingY = -((viewSize.y - eachGroupCount * itemSize.y) * 0.5f);
        }
        else
        {
            eachGroupCount = Mathf.Max(1, x);
            needShowRowsCount = y + 2;
            paddingX = (viewSize.x - eachGroupCount * itemSize.x) * 0.5f;
        }
        pandding = new Vector2(paddingX, paddingY);

        if (onResetContentSize != null)
        {
            onResetContentSize();
        }
    }

    void SetCount(int count, bool clear = true)
    {
        if (clear)
        {
            Clear();
            contentRoot.anchoredPosition = Vector2.zero;
        }
        else if (count == 0)
        {
            Clear();
            contentRoot.anchoredPosition = Vector2.zero;
        }
        else if (totalItemCount > count)
        {
            RemoveItems();
        }
        totalItemCount = count;
        CheckSize();
        ResetSize();
        totalGroups = ((totalItemCount - 1) / eachGroupCount) + 1;
        isDirty = true;
        float contentW = 0;
        float contentH = 0;
        if (hv == 0)
        {
            contentW = Mathf.Max(viewSize.x, itemSize.x * totalGroups);
            contentH = viewSize.y;
        }
        else
        {
            contentW = viewSize.x;
            contentH = Mathf.Max((int)itemSize.y * totalGroups, viewSize.y);
        }
        SetContentSize(contentW, contentH);
    }

    public virtual void SetContentSize(float w, float h)
    {
        contentRoot.sizeDelta = new Vector2(w, h);
    }

    private void RemoveItems()
    {
        var lst = new List<int>(items.Keys);
        lst.Sort();
        int removeCount = 0;
        foreach (int i in lst)
        {
            var item = items[i];
            item.orderIndex -= removeCount;
            item.dataIndex -= removeCount;

            if (item.data != ctrl.GetData(item.dataIndex))
            {
                removeCount++;
                RemoveAItem(i);
                continue;
            }
            items.Remove(i);
            items[item.orderIndex] = item;
            SetItemPosition(item, item.orderIndex);
        }
    }

    public virtual float GetContentPosition()
    {
        if (hv == 0)
        {
            return contentRoot.anchoredPosition.x;
        }
        return contentRoot.anchoredPosition.y;
    }

    public virtual void CheckRefresh(bool isForce)
    {
        if (autoUpdateCount && ctrl.GetCollectionCount() != totalItemCount)
        {
            ctrl.ReloadCollectionData();
            SetCount(ctrl.GetCollectionCount(), false);
            return;
        }
        float cur = GetContentPosition();
        if (hv == 0)
        {
            startGroupIndex = -(int)((cur - itemOffset.x) / itemSize.x);
        }
        else
        {
            startGroupIndex = (int)((cur + itemOffset.y) / itemSize.y);
        }

        if (isLoop)
        {
            startGroupIndex--;
        }
        else
        {
            startGroupIndex = Mathf.Max(0, startGroupIndex - 1);
        }

        if (isDirty)
        {
            Refresh();
            isDirty = false;
            return;
        }

        if (startGroupIndex == lastStartGroupIndex && !isForce)
        {
            return;
        }
        Refresh();
    }

    public override void ForceRefresh()
    {
        SetCount(ctrl.GetCollectionCount(), true);
    }

    public void Refresh()
    {
        List<int> keys = new List<int>();
        int minIdx = startGroupIndex * eachGroupCount;
        int maxIdx = minIdx;

        if (isLoop)
        {
            maxIdx = totalItemCount == 0 ? minIdx - 1 : endGroupIndex * eachGroupCount - 1;
        }
        else
        {
            maxIdx = Mathf.Min(totalItemCount - 1, endGroupIndex * eachGroupCount - 1);
        }

        foreach (var key in items.Keys)
        {
            if (key < minIdx || key > maxIdx)
            {
                keys.Add(key);
            }
        }

        for (int i = 0; i < keys.Count; i++)
        {
            RemoveAItem(keys[i]);
        }


        needRefresh.Clear();
        if (lastStartGroupIndex <= startGroupIndex)
        {
            for (int i = minIdx; i <= maxIdx; i++)
            {
                if (items.ContainsKey(i)) continue;
                needRefresh.Enqueue(i);
            }
        }
        else
        {
            for (int i = maxIdx; i >= minIdx; i--)
            {
                if (items.ContainsKey(i)) continue;
                needRefresh.Enqueue(i);
            }
        }
        lastStartGroupIndex = startGroupIndex;
    }

    float curRefreshTime = 0;
    int needRefreshCount = 0;
    void RefreshQ()
    {
        if (needRefresh.Count == 0)
        {
            return;
        }

        if (ctrl.refreshStep <= 0)
        {
            needRefreshCount = Mathf.Max(1, -ctrl.refreshStep);
        }
        else
        {
            curRefreshTime += Time.deltaTime;
            needRefreshCount = (int)(curRefreshTime * ctrl.refreshStep);
            if (needRefreshCount <= 0) return;
            curRefreshTime = 0;
        }

        needRefreshCount = Mathf.Min(needRefresh.Count, needRefreshCount);
        for (int i = 0; i < needRefreshCount; i++)
        {
            int idx = needRefresh.Dequeue();
            AddAItem(idx);
        }
    }

    private IDisplayItem AddAItem(int index)
    {
        IDisplayItem item = null;
        if (!items.ContainsKey(index))
        {
            item = GetItem(index);
            if (item == null)
            {
                return null;
            }
            items.Add(index, item);
        }
        item = items[index];
        item.gameObject.SetActive(true);
        RefreshItem(item, index);
        return item;
    }

    private void RefreshItem(IDisplayItem item, int index)
    {
        int order = index % totalItemCount;
        if (order < 0)
        {
            order += totalItemCount;
        }
        item.Refresh(index, order, ctrl.GetData(order), ctrl);
        ctrl.SetDataDirty(order, 0);
        ctrl.OnDisplayItemRefreshed.Invoke(item);
    }

    private void RemoveAItem(int index)
    {
        if (items.ContainsKey(index))
        {
            BackItem(items[index]);
            items.Remove(index);
        }
    }

    public override void Clear()
    {
        foreach (var item in items.Values)
        {
            BackItem(item);
        }
        items.Clear();
        needRefresh.Clear();
        totalItemCount = 0;
    }

    public IDisplayItem GetIChild(int order)
    {
        if (items.ContainsKey(order))
        {
            return items[order];
        }
        return null;
    }

    private IDisplayItem GetItem(int order)
    {
        int dataOrder = GetDataOrder(order);
        if (dataOrder < 0 || dataOrder >= totalItemCount)
        {
            if (!isLoop)
            {
                return null;
            }
        }
        IDisplayItem rc = null;
        if (itemPool.Count > 0)
        {
            rc = itemPool.Pop();
        }
        else
        {
            var go = GameObject.Instantiate(item, contentRoot);

            rc = OnCreateItem(go);

            if (onDisplayItemCreate != null)
            {
                onDisplayItemCreate.Invoke(rc);
            }
            rc.Init(this);
        }
        SetItemPosition(rc, order);
        return rc;
    }

    public virtual void SetItemPosition(IDisplayItem display, int order)
    {
        display.Position = GetItemPosition(order);
        OnItemSetedPosition.Invoke(display);
    }

    public virtual Vector2 GetItemPosition(int order)
    {
        if (hv == 0)
        {
            float x;
            float y;
            if (order >= 0)
            {
                x = itemSize.x * (order / eachGroupCount);
                y = -itemSize.y * (order % eachGroupCount);
            }
            else
            {
                x = itemSize.x * ((order + 1) / eachGroupCount - 1);
                y = itemSize.y * ((-order - 1) % eachGroupCount - eachGroupCount + 1);
            }
            return new Vector2(x, y) + pandding + itemOffset;
        }
        else
        {
            float x;
            float y;
            if (order >= 0)
            {
                x = itemSize.x * (order % eachGroupCount);
                y = -itemSize.y * (order / eachGroupCount);
            }
            else
            {
                x = itemSize.x * ((order + 1) % eachGroupCount + eachGroupCount - 1);
                y = -itemSize.y * ((order + 1) / eachGroupCount - 1);
            }

            return new Vector2(x, y) + pandding + itemOffset;
        }
    }

    public virtual int GetDataOrder(int order)
    {
        return order;
    }

    private void BackItem(IDisplayItem item)
    {
        item.gameObject.SetActive(false);
        itemPool.Push(item);
    }

    public override IEnumerable<IDisplayItem> GetDisplayItems()
    {
        return items.Values;
    }

    public override Vector2 GetPosition()
    {
        return contentRoot.anchoredPosition;
    }

    public override void SetPositionNow()
    {
        contentRoot.anchoredPosition = needSetPositionValue;
        base.SetPositionNow();
    }

    public override void ForceRebuild()
    {
        LayoutRebuilder.MarkLayoutForRebuild(contentRoot);
    }

    void OnDestroy()
    {
        onDisplayItemCreate = null;
    }
}
