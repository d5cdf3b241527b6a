/*
 * ScrollRect that locks each drag to a single axis, chosen from the first touch's movement, and
 * reports direction codes to listeners. The codes are 1 or 2 for positive or non-positive y
 * movement, and 3 or 4 for negative or non-negative x movement. canOperate is reset to true
 * whenever the component is enabled, and SetMoveDir sets which axes are allowed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollViewOrthogonal : ScrollRect
{
    public readonly XEvent<int> onBeginDrag = new XEvent<int>();
    public readonly XEvent<int, float> onDragEnd = new XEvent<int, float>();
    public readonly XEvent<int> onDrag = new XEvent<int>();
    public bool canOperate = true;
    private int beginDir;
    public bool canV = true;
    public bool canH = true;
    private Vector2 startPos, endPos;
    public float moveDelta;

    protected override void OnEnable()
    {
        base.OnEnable();
        canOperate = true;
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        if (!canOperate) return;
        startPos = Input.mousePosition;
        Touch touch = Input.GetTouch(0);
        Vector2 touchDeltaPos = touch.deltaPosition;
        // Vertical wins when |y| exceeds |x|, or when horizontal is disallowed and vertical
        // allowed; a delta of (3, -8) gives vertical with code 2.
        bool moveVertical = Mathf.Abs(touchDeltaPos.x) < Mathf.Abs(touchDeltaPos.y) || (!canH && canV);
        beginDir = 0;
        if (moveVertical)
        {
            beginDir = touchDeltaPos.y > 0 ? 1 : 2;
        }
        else
        {
            beginDir = touchDeltaPos.x < 0 ? 3 : 4;
        }
        horizontal = !moveVertical;
        // With canV false, vertical keeps whatever value it already had.
        if (canV)
        {
            vertical = moveVertical;
        }

        if (onBeginDrag != null)
            onBeginDrag.Invoke(beginDir);

        base.OnBeginDrag(eventData);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        Vector2 delta = Vector2.zero;
        Touch touch = Input.GetTouch(0);
        delta = touch.deltaPosition;
        // The code is recomputed each frame, so the one sent to onDrag can differ from beginDir
        // while the scroll axis stays locked.
        bool moveVertical = Mathf.Abs(delta.x) < Mathf.Abs(delta.y) || (!canH && canV);
        if (!canOperate) return;

        int dir = 0;
        if (moveVertical)
        {
            dir = delta.y > 0 ? 1 : 2;
        }
        else
        {
            dir = delta.x < 0 ? 3 : 4;
        }
        base.OnDrag(eventData);

        if (onDrag != null)
            onDrag.Invoke(dir);
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        endPos = Input.mousePosition;
        // Straight-line mouse distance between the begin and end of the drag, exposed publicly.
        moveDelta = (endPos - startPos).magnitude;
        Vector2 delta = Vector2.zero;
        Touch touch = Input.GetTouch(0);
        delta = touch.deltaPosition;

        // Speed of the last frame's touch in pixels per second: 12 pixels over 0.02 s gives 600.
        float speed = delta.magnitude / Time.deltaTime;
        if (onDragEnd != null)
        {
            onDragEnd.Invoke(beginDir, speed);
        }

        base.OnEndDrag(eventData);
    }

    public void SetMoveDir(bool h, bool v)
    {
        canH = h;
        canV = v;
    }
}
