/*
 * Mirrors the base list layout by negating the scroll-axis coordinate of each item position and of
 * the content position. It also keeps the content at least as long as the view on the scroll axis,
 * while the other axis takes the given size.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIListViewOpposite : UIListView
{
    public override Vector2 GetItemPosition(int order)
    {
        var pos = base.GetItemPosition(order);
        if (this.scroll.horizontal)
            return new Vector2(-pos.x, pos.y);
        else
            return new Vector2(pos.x, -pos.y);
    }

    public override float GetContentPosition()
    {
        return -base.GetContentPosition();
    }

    /// <summary>
    /// 设置内容区域的大小，要求和视图区域一样大
    /// </summary>
    public override void SetContentSize(float w, float h)
    {
        if (this.scroll.horizontal)
            this.contentRoot.sizeDelta = new Vector2(Mathf.Max(w, viewSize.x), h);
        else
            this.contentRoot.sizeDelta = new Vector2(w, Mathf.Max(h, viewSize.y));
    }
}
