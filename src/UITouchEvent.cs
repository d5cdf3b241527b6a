/*
 * Turns each pointer and drag callback from the EventSystem into an XEvent call. Each call carries
 * the event data and the pointer position in this RectTransform's local space. Every handler first
 * converts eventData.position with the event's pressEventCamera, stores the result in curPos and
 * then invokes its matching event, so all seven events receive the same kind of point.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


[RequireComponent(typeof(RectTransform))]
public class UITouchEvent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IDropHandler, IPointerClickHandler
{
    RectTransform rect;
    /// <summary>
    /// Shared by all handlers and overwritten on each conversion, so it holds only the latest
    /// point.
    /// </summary>
    Vector2 curPos;
    Camera cam;
    /// <summary>
    /// Readonly keeps each event object fixed for the component's lifetime, so listeners added to
    /// it are not lost by reassigning the field.
    /// </summary>
    public readonly XEvent<PointerEventData, Vector2> onBeginDrag = new XEvent<PointerEventData, Vector2>();
    public readonly XEvent<PointerEventData, Vector2> onDrag = new XEvent<PointerEventData, Vector2>();
    public readonly XEvent<PointerEventData, Vector2> onDrop = new XEvent<PointerEventData, Vector2>();
    public readonly XEvent<PointerEventData, Vector2> onEndDrag = new XEvent<PointerEventData, Vector2>();
    public readonly XEvent<PointerEventData, Vector2> onPointerClick = new XEvent<PointerEventData, Vector2>();
    public readonly XEvent<PointerEventData, Vector2> onPointerDown = new XEvent<PointerEventData, Vector2>();
    public readonly XEvent<PointerEventData, Vector2> onPointerUp = new XEvent<PointerEventData, Vector2>();

    void Awake()
    {
        rect = GetComponent<RectTransform>();
        cam = UIManager.instance.Root.cam;
    }

    void AdjustPoint(PointerEventData eventData)
    {
        // The point is relative to the rect's pivot. With a null camera, as on an overlay canvas
        // at scale 1, a press 10 pixels right of a centered pivot gives (10, 0).
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            rect,
            eventData.position,
            eventData.pressEventCamera,
            out curPos);

    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        AdjustPoint(eventData);
        onBeginDrag.Invoke(eventData, curPos);
    }
    public void OnDrag(PointerEventData eventData)
    {
        AdjustPoint(eventData);
        onDrag.Invoke(eventData, curPos);
    }
    /// <summary>
    /// Drop fires on the object under the pointer when a drag ends, so the point is local to this
    /// rect even if the drag began elsewhere.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        AdjustPoint(eventData);
        onDrop.Invoke(eventData, curPos);
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        AdjustPoint(eventData);
        onEndDrag.Invoke(eventData, curPos);
    }
    /// <summary>
    /// Click fires only when the press and the release both land on this object.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        AdjustPoint(eventData);
        onPointerClick.Invoke(eventData, curPos);
    }
    public void OnPointerDown(PointerEventData eventData)
    {

        AdjustPoint(eventData);
        onPointerDown.Invoke(eventData, curPos);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        AdjustPoint(eventData);
        onPointerUp.Invoke(eventData, curPos);
    }
}
