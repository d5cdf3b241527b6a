/*
 * ScrollRect that raises an XEvent for each drag phase after the base handling has run, so
 * listeners see the scroll state already updated by that phase; note that the begin-drag event
 * field is named onBefinDrag.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollRectWithEndDrag : ScrollRect
{
    public readonly XEvent<PointerEventData> onEndDrag = new XEvent<PointerEventData>();
    public readonly XEvent<PointerEventData> onDrag = new XEvent<PointerEventData>();
    public readonly XEvent<PointerEventData> onBefinDrag = new XEvent<PointerEventData>();

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        onEndDrag.Invoke(eventData);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        onDrag.Invoke(eventData);
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
        onBefinDrag.Invoke(eventData);
    }
}
