/*
 * Tracks whether the pointer is held on this object and raises OnDragEnd when it is released;
 * while held, Update calls UpdatePosition every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class UIDragComp : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    bool isDrag;
    Camera cam;

    public UnityEngine.Events.UnityEvent OnDragEnd { private set; get; } = new UnityEngine.Events.UnityEvent();

    void Awake()
    {
        // The camera is read in Awake, so UIManager.instance and its Root must already exist.
        cam = UIManager.instance.Root.cam;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isDrag = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isDrag = false;
        OnDragEnd.Invoke();
    }

    void Update()
    {
        if (isDrag)
        {
            UpdatePosition();
        }
    }

    void UpdatePosition()
    {

    }
}
