/*
 * Each frame, when this rect's size has changed, scales its sizeDelta by one factor. Contain picks
 * the factor that fits the rect inside its parent, and Fill picks the one that covers the parent.
 */
using UnityEngine;

public class UIImageAuto : MonoBehaviour
{
    RectTransform rect;
    RectTransform parentRect;
    Vector2 oldSize;
    public SizeType sizeType;
    public enum SizeType
    {
        Contain,
        Fill
    }
    void Awake()
    {
        rect = GetComponent<RectTransform>();
        parentRect = transform.parent.GetComponent<RectTransform>();
        oldSize = rect.rect.size;
    }
    void Update()
    {
        Check();
    }
    void Check()
    {
        // The stored size keeps the rect from scaling again after its own change, so nothing
        // happens until something else resizes it.
        if (rect.rect.size == oldSize)
        {
            return;
        }
        // For a parent of 200x100 and a rect of 400x100, x is 0.5 and y is 1, so Contain uses 0.5
        // and Fill uses 1.
        float x = parentRect.rect.size.x / rect.rect.size.x;
        float y = parentRect.rect.size.y / rect.rect.size.y;
        float scale = 1f;
        if(sizeType == SizeType.Fill)
        {
            scale = Mathf.Max(x, y);
        }
        else if(sizeType == SizeType.Contain)
        {
            scale = Mathf.Min(x, y);
        }
        rect.sizeDelta *= scale;
        oldSize = rect.rect.size;
    }
}
