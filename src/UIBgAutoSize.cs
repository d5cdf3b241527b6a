/*
 * On Awake, sets this rect's sizeDelta to twice the root's GetLongSizeDelta in width and zero in
 * height.
 */
using UnityEngine;

[RequireComponent(typeof(RectTransform))]

public class UIBgAutoSize : MonoBehaviour
{
    void Awake()
    {
        AutoSize();
    }
    void AutoSize()
    {
        GetComponent<RectTransform>().sizeDelta = new Vector2(UIManager.instance.Root.GetLongSizeDelta() * 2, 0);
    }
}
