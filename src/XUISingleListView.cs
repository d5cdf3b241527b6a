/*
 * Shows a long list as a scrolling window of pooled items, creating only those near the view and
 * recycling those far outside it. Each UpdateCheck trims far items, optionally follows new items
 * at the end, then grows the list forward and backward from the highest and lowest held indexes
 * until one item lies past each edge. Items are placed edge to edge from an origin at one end of
 * the view, and the viewport is grown once per index as items land outside the initial view.
 * ForceRefresh resets everything and seeds a single item, which the next UpdateCheck fills out
 * from.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class XUISingleListView : ListViewBase
{
    public GameObject itemPrefab;
    public System.Type itemType;
    ScrollRect scroll;
    RectTransform center;
    RectTransform content;
    RectTransform viewPort;
    Vector2 viewSize;
    int totalCount;
    /// <summary>
    /// Length given to Center on the scroll axis, so placement never runs out of room however many
    /// items are laid out.
    /// </summary>
    const float maxCenterSize = 2000000;

    /// <summary>
    /// Held items keyed by their list index; every key is an index currently shown.
    /// </summary>
    Dictionary<int, IDisplayItem> items = new Dictionary<int, IDisplayItem>();
    protected Stack<IDisplayItem> itemPool = new Stack<IDisplayItem>();

    public bool opposite = false;
    public bool autoKeepLast = false;

    /// <summary>
    /// Center, Content and ViewPort are looked up by name, so the prefab needs that hierarchy under
    /// this object.
    /// </summary>
    void Awake()
    {
        scroll = GetComponent<ScrollRect>();
        center = transform.FindRectTransform("Center");
        content = center.FindRectTransform("Content");
        viewPort = center.FindRectTransform("ViewPort");
        ResetSize();
    }

    /// <summary>
    /// Puts the origin at one edge of the view: top (vertical) or left (horizontal) normally,
    /// bottom or right when opposite. For a 500-high vertical view, centerY is +250, half the view
    /// above its middle.
    /// </summary>
    void ResetSize()
    {
        viewSize = scroll.GetComponent<RectTransform>().rect.size;
        float centerX = 0;
        float centerY = 0;
        if (scroll.horizontal)
        {
            centerX = viewSize.x * (opposite ? 0.5f : -0.5f);
            centerY = 0;
            center.sizeDelta = new Vector2(maxCenterSize, 0);
        }
        else
        {
            centerX = 0;
            centerY = viewSize.y * (opposite ? -0.5f : 0.5f);
            center.sizeDelta = new Vector2(0, maxCenterSize);
        }
        center.anchoredPosition = new Vector2(centerX, centerY);
        viewPort.anchoredPosition = Vector2.zero;
        content.anchoredPosition = Vector2.zero;
        viewPort.sizeDelta = Vector2.zero;
        content.sizeDelta = Vector2.zero;
        // Lets every index grow the viewport again after a reset.
        added.Clear();
    }

    /// <summary>
    /// Trimming runs before growing so the highest and lowest held indexes used by the add passes
    /// are all inside the range being kept.
    /// </summary>
    protected override void UpdateCheck()
    {
        base.UpdateCheck();
        if (ctrl == null)
        {
            return;
        }
        RemoveAllOutItems();
        // Runs before totalCount is reassigned, so totalCount still holds the last frame's count
        // and a change in it can be detected.
        CheckKeepLast();
        totalCount = ctrl.GetCollectionCount();
        CheckAddNext();
        CheckAddBefore();
        // ForceRefresh leaves the scroll Unrestricted; the first touch or held mouse button puts
        // it back to Elastic.
        if (Input.touchCount != 0)
        {
            scroll.movementType = ScrollRect.MovementType.Elastic;
        }
        // Unity Editor 测试用
        if (Input.GetMouseButton(0))
        {
            scroll.movementType = ScrollRect.MovementType.Elastic;
        }
    }

    /// <summary>
    /// Only for opposite lists with autoKeepLast. With 20 as the highest held index and 25 items,
    /// indexes 21 to 24 are added and the content tweens to the end; with 40 items the gap of 20 is
    /// over 10, so the list is rebuilt instead.
    /// </summary>
    void CheckKeepLast(bool isForce = false)
    {
        if (!autoKeepLast)
            return;
        if (!opposite)
            return;
        if (totalCount == ctrl.GetCollectionCount() && isForce == false)
            return;
        totalCount = ctrl.GetCollectionCount();
        var curMax = GetCurItemsMaxIndex(); /* 刷孤岛了 */ if (totalCount - curMax > 10)
        {
            ForceRefresh();
            return;
        }
        for (int i = curMax; i < totalCount; ++i)
        {
            AddOne(i);
        }

        JustJumpToEnd();
    }

    /// <summary>
    /// With 10 or fewer held items nothing is trimmed. Far items are gathered first and removed
    /// afterwards, since the dictionary cannot be changed while it is being enumerated.
    /// </summary>
    protected void RemoveAllOutItems()
    {
        if (items.Count <= 10)
        {
            return;
        }
        List<IDisplayItem> tmp = new List<IDisplayItem>();
        foreach (var item in items.Values)
        {
            if (IsItemOutView(item))
            {
                tmp.Add(item);
            }
        }

        foreach (var item in tmp)
        {
            items.Remove(item.orderIndex);
            BackItem(item);
        }
    }

    /// <summary>
    /// An empty list seeds index 0, then grows toward higher indexes.
    /// </summary>
    protected void CheckAddNext()
    {
        if (totalCount == 0)
        {
            return;
        }
        var curMax = GetCurItemsMaxIndex();
        if (curMax < 0)
        {
            AddOne(0);
            curMax = 0;
        }
        AddAllNext(curMax);
    }

    /// <summary>
    /// Needs items[next] to be held. Stops at the last index or once the item at next already lies
    /// past the far edge, so one item beyond the view is kept.
    /// </summary>
    void AddAllNext(int next)
    {
        if (next == totalCount - 1)
        {
            return;
        }
        var item = items[next];
        if (ItemOutLast(item))
        {
            return;
        }
        AddOne(next + 1);
        AddAllNext(next + 1);
    }

    /// <summary>
    /// Starts from the lowest held index, or seeds the last index when none is held, and grows
    /// toward index 0.
    /// </summary>
    protected void CheckAddBefore()
    {
        if (totalCount == 0)
        {
            return;
        }
        var curMax = GetCurItemsMinIndex();
        if (curMax < 0)
        {
            AddOne(totalCount - 1);
            curMax = totalCount - 1;
        }
        AddAllBefore(curMax);
    }

    /// <summary>
    /// Same as AddAllNext but walking down to index 0 and stopping once an item lies past the near
    /// edge.
    /// </summary>
    protected void AddAllBefore(int before)
    {
        if (before == 0)
        {
            return;
        }
        var item = items[before];
        if (ItemOutFirst(item))
        {
            return;
        }
        AddOne(before - 1);
        AddAllBefore(before - 1);
    }

    /// <summary>
    /// Returns -1 when nothing is held, which callers use to seed a first item.
    /// </summary>
    public int GetCurItemsMaxIndex()
    {
        if (items.Count == 0)
        {
            return -1;
        }
        return Mathf.Max(new List<int>(items.Keys).ToArray());
    }

    public int GetCurItemsMinIndex()
    {
        if (items.Count == 0)
        {
            return -1;
        }
        return Mathf.Min(new List<int>(items.Keys).ToArray());
    }

    /// <summary>
    /// Duplicate and negative indexes are ignored. The first item goes at the origin, on the before
    /// side when opposite so it sits inside the view. Later items are placed after index - 1 if
    /// that one is held, else before index + 1.
    /// </summary>
    protected virtual void AddOne(int index)
    {
        if (items.ContainsKey(index))
        {
            return;
        }

        if (index < 0)
        {
            return;
        }

        var orderIndex = index;
        var item = GetDisplayItem();
        item.gameObject.SetActive(true);
        item.Refresh(index, orderIndex, ctrl.GetData(orderIndex), ctrl);

        if (items.Count == 0)
        {
            if (opposite)
            {
                AddToBefore(item, Vector3.zero, Vector3.zero);
            }
            else
            {
                AddToNext(item, Vector3.zero, Vector3.zero);
            }
        }
        else
        {
            if (items.ContainsKey(index - 1))
            {
                AddToNext(item, items[index - 1].Position, items[index - 1].Size);
            }
            else if (items.ContainsKey(index + 1))
            {
                AddToBefore(item, items[index + 1].Position, items[index + 1].Size);
            }
        }
        items[index] = item;
        AddOrRemoveChangeViewPort(item, true);
    }

    /// <summary>
    /// Places item centers half the sum of both sizes apart so edges meet: an item 100 high
    /// centered at -50 followed by one 80 high gives -50 - 90 = -140, so both meet at -100.
    /// Vertical lists grow downward, horizontal ones rightward.
    /// </summary>
    protected virtual void AddToNext(IDisplayItem item, Vector3 targetPosition, Vector3 targetSize)
    {
        if (scroll.horizontal)
        {
            item.Position = targetPosition + new Vector3(0.5f * (targetSize.x + item.Size.x), 0, 0);
        }
        else
        {
            item.Position = targetPosition - new Vector3(0, 0.5f * (targetSize.y + item.Size.y), 0);
        }
    }

    /// <summary>
    /// Mirror of AddToNext: upward for vertical, leftward for horizontal.
    /// </summary>
    protected virtual void AddToBefore(IDisplayItem item, Vector3 targetPosition, Vector3 targetSize)
    {
        if (scroll.horizontal)
        {
            item.Position = targetPosition - new Vector3(0.5f * (targetSize.x + item.Size.x), 0, 0);
        }
        else
        {
            item.Position = targetPosition + new Vector3(0, 0.5f * (targetSize.y + item.Size.y), 0);
        }
    }


    /// <summary>
    /// Removal leaves the viewport size as it is, since AddOrRemoveChangeViewPort returns at once
    /// for removals.
    /// </summary>
    protected virtual void RemoveOne(int index)
    {
        if (!items.ContainsKey(index))
        {
            return;
        }
        var item = items[index];
        AddOrRemoveChangeViewPort(item, false);
        BackItem(item);
        items.Remove(index);
    }

    HashSet<int> added = new HashSet<int>();

    /// <summary>
    /// Bounds are the initial view span in Center space. With a 500-high view and opposite off,
    /// bottom is -500; an item centered at -540 and 100 high has its bottom edge at -590, so the
    /// full 100 goes to the bottom. Items wholly inside the span add nothing.
    /// </summary>
    void AddOrRemoveChangeViewPort(IDisplayItem item, bool isAdd)
    {
        if (!isAdd)
            return;
        if (added.Contains(item.orderIndex))
            return;
        added.Add(item.orderIndex);
        if (scroll.horizontal)
        {
            var left = opposite ? -viewSize.x : 0;
            var right = opposite ? 0 : viewSize.x;
            if (item.Position.x - item.Size.x * 0.5f < left)
            {
                // 加到左边 
                viewPort.AddLeft(-item.Size.x);
                return;
            }
            else if (item.Position.x - item.Size.x * 0.5f > right)
            {
                // An item starting past the far edge passes its full width, negated, to the right
                // side.
                viewPort.AddRight(-item.Size.x);
                return;
            }
            else if (item.Position.x + item.Size.x * 0.5f > right)
            {
                // A row that only overhangs the far edge adds just the overhang, measured against
                // that edge.
                var addSize = (item.Position.x + item.Size.x * 0.5f) - right;
                viewPort.AddRight(-addSize);
                return;
            }
        }
        else
        {
            var bottom = opposite ? 0 : -viewSize.y;
            var top = opposite ? viewSize.y : 0;
            if (item.Position.y - item.Size.y * 0.5f < bottom)
            {
                // 加到下边
                viewPort.AddBottom(-item.Size.y);
                return;
            }
            else if (item.Position.y - item.Size.y * 0.5f > top)
            {
                // 加到顶部
                viewPort.AddTop(-item.Size.y);
                return;
            }
            else if (item.Position.y + item.Size.y * 0.5f > top)
            {
                // 扩大顶部
                var addSize = (item.Position.y + item.Size.y * 0.5f) - top;
                viewPort.AddTop(-addSize);
                return;
            }
        }
    }

    /// <summary>
    /// Pooled items are reused without calling the creation callback or Init again; new ones are
    /// created under Content with an itemType component added, and the callback runs before Init.
    /// </summary>
    protected virtual IDisplayItem GetDisplayItem()
    {
        if (itemPool.Count > 0)
        {
            return itemPool.Pop();
        }
        var item = Instantiate(itemPrefab, content, false).gameObject.AddComponent(itemType) as IDisplayItem;
        if (onDisplayItemCreate != null)
        {
            onDisplayItemCreate(item);
        }
        item.Init(this);
        return item;
    }

    /// <summary>
    /// Callers remove the item from items themselves.
    /// </summary>
    protected virtual void BackItem(IDisplayItem item)
    {
        itemPool.Push(item);
        item.gameObject.SetActive(false);
    }

    bool IsItemOutView(IDisplayItem item)
    {
        return ItemOutFirst(item) || ItemOutLast(item);
    }

    /// <summary>
    /// Edges are in view space, Center offset plus the Content scroll. Vertically, an item is out
    /// on the first side when its bottom edge is more than one view height above the origin.
    /// </summary>
    protected virtual bool ItemOutFirst(IDisplayItem item)
    {
        if (scroll.horizontal)
        {
            return GetEndInViewPosition(item) < -GetViewSize();
        }
        else
        {
            return GetEndInViewPosition(item) > GetViewSize();
        }
    }

    /// <summary>
    /// Vertically, an item is out on the last side when its top edge is more than one view height
    /// below the origin.
    /// </summary>
    protected virtual bool ItemOutLast(IDisplayItem item)
    {
        if (scroll.horizontal)
        {
            return GetStartInViewPosition(item) > GetViewSize();
        }
        else
        {
            return GetStartInViewPosition(item) < -GetViewSize();
        }
    }

    protected virtual float GetStartInViewPosition(IDisplayItem item)
    {
        if (scroll.horizontal)
        {
            return item.Position.x + content.anchoredPosition.x - 0.5f * item.Size.x;
        }
        else
        {
            return item.Position.y + content.anchoredPosition.y + 0.5f * item.Size.y;
        }
    }

    protected virtual float GetEndInViewPosition(IDisplayItem item)
    {
        if (scroll.horizontal)
        {
            return item.Position.x + content.anchoredPosition.x + item.Size.x * 0.5f;
        }
        else
        {
            return item.Position.y + content.anchoredPosition.y - item.Size.y * 0.5f;
        }
    }

    protected virtual float GetViewSize()
    {
        if (scroll.horizontal)
        {
            return viewSize.x;
        }
        else
        {
            return viewSize.y;
        }
    }

    /// <summary>
    /// The added set is kept here; ResetSize clears it.
    /// </summary>
    public override void Clear()
    {
        foreach (var item in items.Values)
        {
            BackItem(item);
        }
        items.Clear();
        viewPort.sizeDelta = Vector2.zero;
    }

    /// <summary>
    /// Seeds only the first or, when opposite, the last item; the next UpdateCheck adds the rest
    /// around it.
    /// </summary>
    public override void ForceRefresh()
    {
        scroll.movementType = ScrollRect.MovementType.Unrestricted;
        scroll.StopMovement();
        Clear();
        ResetSize();
        totalCount = ctrl.GetCollectionCount();
        if (totalCount == 0)
        {
            return;
        }
        if (opposite)
        {
            AddOne(ctrl.GetCollectionCount() - 1);
        }
        else
        {
            AddOne(0);
        }

    }

    public override IEnumerable<IDisplayItem> GetDisplayItems()
    {
        return items.Values;
    }

    public override Vector2 GetPosition() => content.anchoredPosition;

    /// <summary>
    /// Moves Content so the far edge of the highest held item lands on the origin: an item centered
    /// at -140 and 80 high has its bottom edge at -180, giving a target of (0, 180).
    /// </summary>
    public virtual void JustJumpToEnd()
    {
        var maxIndex = GetCurItemsMaxIndex();
        var item = items[maxIndex];
        var result = Vector2.zero;
        if (scroll.horizontal)
        {
            if (opposite)
            {
                result = new Vector2(-item.Position.x - item.Size.x * 0.5f, 0);
            }
            else
            {
                result = new Vector2(-item.Position.x - item.Size.x * 0.5f, 0);
            }
        }
        else
        {
            if (opposite)
            {
                result = new Vector2(0, -item.Position.y + item.Size.y * 0.5f);
            }
            else
            {
                result = new Vector2(0, -item.Position.y + item.Size.y * 0.5f);
            }
        }
        // Only the value on the scroll axis of the target is set, and the move is
        // tweened over 0.2 seconds.
        content.DOAnchorPos(result, 0.2f);
    }

    public override void ForceRebuild()
    {
        LayoutRebuilder.MarkLayoutForRebuild(content);
    }
}
