/*
 * Virtualised single-direction list on a ScrollRect that only ever appends display items. On each
 * UpdateCheck it syncs the item list with the collection count from ctrl, dropping items whose
 * data no longer matches. It then keeps appending rendered items until every entry is shown or the
 * last one lies past the far edge of the view. Removed items go to a stack pool, stay parented,
 * are deactivated, and are reused before any new prefab instance is made.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 单独列表的实现
/// </summary>
public class UISingleListView : ListViewBase
{
    /// <summary>
    /// 替换成任意显示单元
    /// </summary>
    public GameObject item;

    /// <summary>
    /// 替换成任意显示单元的类型
    /// </summary>
    public Type itemType;

    /// <summary>
    /// item缓存池
    /// </summary>
    private Stack<IDisplayItem> itemPool = new Stack<IDisplayItem>();

    protected ScrollRect scroll;

    private RectTransform m_contentRoot;

    public RectTransform contentRoot
    {
        protected set => m_contentRoot = value;
        get => m_contentRoot;
    }

    protected Vector2 viewSize;

    private int m_totalCount;

    public int totalCount
    {
        protected set => m_totalCount = value;
        get => m_totalCount;
    }

    private bool m_isH;
    public bool isH { private set => m_isH = value; get => m_isH; }

    /// <summary>
    /// Displayed items in order; index i matches data index i after SetCount renumbers them.
    /// </summary>
    protected List<IDisplayItem> items = new List<IDisplayItem>();

    public Action<RectTransform> onItemBack;

    /// <summary>
    /// Caches the scroll direction, content root and viewport size once; later size changes of the
    /// viewport are not re-read.
    /// </summary>
    protected virtual void Awake()
    {
        scroll = this.GetComponent<ScrollRect>();
        isH = scroll.horizontal;
        contentRoot = scroll.content as RectTransform;
        var rect = (scroll.GetComponent(typeof(RectTransform)) as RectTransform).rect;
        viewSize = new Vector2(rect.width, rect.height);
    }

    /// <summary>
    /// Count sync must run before CheckPosition so removals happen before new items are appended at
    /// the end.
    /// </summary>
    protected override void UpdateCheck()
    {
        base.UpdateCheck();
        if (ctrl == null) return;

        SetCount(ctrl.GetCollectionCount());
        CheckPosition();
    }

    protected virtual float GetContentRootPosition()
    {
        return isH ? contentRoot.anchoredPosition.x : contentRoot.anchoredPosition.y;
    }

    /// <summary>
    /// ScrollRect.content 的大小
    /// </summary>
    protected virtual float GetContentRootSize()
    {
        return isH ? contentRoot.rect.width : contentRoot.rect.height;
    }

    /// <summary>
    /// 根据viewport的矩形方向获取窗口大小
    /// </summary>
    protected virtual float GetViewSize()
    {
        return isH ? viewSize.x : viewSize.y;
    }

    /// <summary>
    /// 主方法：核心
    /// </summary>
    protected void CheckPosition()
    {
        AddLast();
    }

    /// <summary>
    /// 是否可以向最后(下)添加
    /// </summary>
    protected virtual void AddLast()
    {
        // Recursion adds one item per call, so it goes as deep as the number of items that fit in
        // the view.
        if (!NeedAddLast()) return;
        //末尾添加
        AddOne();
        AddLast();
    }

    /// <summary>
    /// 是否需要向最后(下)添加
    /// </summary>
    protected virtual bool NeedAddLast()
    {
        if (items.Count == totalCount)//已经添加完毕
            return false;
        // With an empty list this passes -1, and ItemOutLast returns false for any index of 0 or
        // less, so at least two items get added when data allows.
        if (ItemOutLast(items.Count - 1))//如果最后(下)的一个已经看不见了
            return false;
        return true;
    }

    protected virtual float GetItemSize(Vector2 item)
    {
        return isH ? item.x : item.y;
    }

    /// <summary>
    /// 添加到最后(下)
    /// </summary>
    protected virtual void AddOne()
    {
        var item = OnItemRender();
        items.Add(item);
    }

    /// <summary>
    /// 取得一个显示单元并完成渲染
    /// 渲染指call Awake，设置父节点，设置刷新数据Refresh等
    /// </summary>
    private IDisplayItem OnItemRender()
    {
        // The new item's order is the current count, so it always renders the next data index
        // after the last shown one.
        var order = items.Count;
        var item = GetItem();
        // Moving it to the last sibling keeps the hierarchy order the same as the list order.
        item.gameObject.transform.SetAsLastSibling();
        item.gameObject.SetActive(true);
        int realIndex = order;
        item.Refresh(order, realIndex, ctrl.GetData(realIndex), ctrl);
        return item;
    }

    /// <summary>
    /// 中间层，替换这里变成对象池
    /// </summary>
    private IDisplayItem GetItem()
    {
        // Pooled items are reparented but not re-initialised; Init and onDisplayItemCreate run
        // only once, for freshly instantiated items.
        if (itemPool.Count > 0)
        {
            var item = itemPool.Pop();
            item.gameObject.transform.SetParent(contentRoot, false);
            return item;
        }
        // The prefab gets a component of itemType added, so itemType must implement IDisplayItem
        // or the cast gives null.
        var newitem = Instantiate(this.item, contentRoot, false).AddComponent(itemType) as IDisplayItem;
        if (onDisplayItemCreate != null)
        {
            onDisplayItemCreate(newitem);
        }
        newitem.Init(this);
        return newitem;
    }

    protected virtual void Back(IDisplayItem item)
    {
        itemPool.Push(item);
        item.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置虚拟数量
    /// </summary>
    public virtual void SetCount(int count, bool forceUpdate = false)
    {
        // A zero count or forceUpdate returns every item to the pool; otherwise only items whose
        // data changed are removed.
        bool needAllClear = forceUpdate || count == 0;
        totalCount = count;
        if (needAllClear)//重置
        {
            foreach (var item in items)
            {
                Back(item);
            }
            items.Clear();
        }
        else
        {
            List<int> toRemove = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                // The data index is shifted back by the removals found so far. Example: shown
                // A,B,C and collection A,C: B is compared with C and removed, then C is compared
                // with index 1 (C), kept and renumbered to 1.
                if (items[i].data != ctrl.GetData(i - toRemove.Count))//删除掉的
                    toRemove.Add(i);
                else
                {
                    items[i].orderIndex = i - toRemove.Count;//有减掉
                    items[i].dataIndex = i - toRemove.Count;//有减掉
                }
            }
            // Removing from the highest index down keeps the earlier stored indices valid.
            for (int i = toRemove.Count - 1; i >= 0; i--)
            {
                Back(items[toRemove[i]]);
                items.RemoveAt(toRemove[i]);
            }
        }
    }

    #region ItemOut 

    /// <summary>
    /// 第一个是否以已经不在窗口中
    /// </summary>
    protected virtual bool ItemOutFirst(int index)
    {
        // Horizontal: out when the right edge is more than 10 left of the view origin. Vertical:
        // out when the bottom edge is more than 10 above it.
        var item = items[index];
        if (isH)
        {
            //左侧不能留一个negative以上
            return GetEndInViewPosition(item.Position, item.Size) < -10f;
        }
        else
        {
            //下方最大值不能超过容器大
            return GetEndInViewPosition(item.Position, item.Size) > 10f;
        }
    }

    /// <summary>
    /// 最后一个是否已经不在窗口中
    /// </summary>
    protected virtual bool ItemOutLast(int index)
    {
        if (index <= 0) return false;
        var item = items[index];
        if (isH)
        {
            //右侧最小值不能小于viewsize
            return GetStartInViewPosition(item.Position, item.Size) > GetViewSize() + 10f;
        }
        else
        {
            // Vertical positions grow downward as negative y. Example: with view height 400 and
            // content at 0, an item starting at -420 is below -410, so it counts as out.
            return GetStartInViewPosition(item.Position, item.Size) < -GetViewSize() - 10f;
        }
    }

    protected virtual float GetStartInViewPosition(Vector2 position, Vector2 size)
    {
        if (isH)
        {
            return position.x + contentRoot.anchoredPosition.x;
        }
        else
        {
            return position.y + contentRoot.anchoredPosition.y;
        }
    }

    protected virtual float GetEndInViewPosition(Vector2 position, Vector2 size)
    {
        if (isH)
        {
            return position.x + contentRoot.anchoredPosition.x + size.x;
        }
        else
        {
            // Subtracts the height because the item extends downward from its start position.
            return position.y + contentRoot.anchoredPosition.y - size.y;
        }
    }

    #endregion

    /// <summary>
    /// Both Clear and ForceRefresh set the count to zero, pooling all items; the next UpdateCheck
    /// rebuilds from the collection count.
    /// </summary>
    public override void Clear()
    {
        SetCount(0);
    }

    public override void ForceRefresh()
    {
        SetCount(0);
    }

    public override IEnumerable<IDisplayItem> GetDisplayItems()
    {
        return items;
    }

    /// <summary>
    /// World position of the content root, not its anchored position.
    /// </summary>
    public override Vector2 GetPosition()
    {
        return contentRoot.position;
    }

    /// <summary>
    /// 立刻刷新布局
    /// </summary>
    public override void ForceRebuild()
    {
        UnityEngine.UI.LayoutRebuilder.MarkLayoutForRebuild(contentRoot);
    }
}
