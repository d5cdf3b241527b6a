/*
 * Extension helpers for Transform and RectTransform: overwrite one local position axis, reset a
 * transform, look up a child by path and fetch one component from it, wire a child button's click,
 * and project a position along a direction onto the ground plane. The RectTransform Add* methods
 * grow one side of a rect while moving its anchored position by half the growth.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class TransformExtend
{
    public static void SetPositionX(this Transform trans, float x)
    {
        // Vector3 is a struct, so the position is copied, edited and assigned back; writing to
        // localPosition.x directly would not compile.
        Vector3 localPosition = trans.localPosition;
        localPosition.x = x;
        trans.localPosition = localPosition;
    }

    public static void SetPositionY(this Transform trans, float y)
    {
        Vector3 localPosition = trans.localPosition;
        localPosition.y = y;
        trans.localPosition = localPosition;
    }

    public static void SetPositionZ(this Transform trans, float z)
    {
        Vector3 localPosition = trans.localPosition;
        localPosition.z = z;
        trans.localPosition = localPosition;
    }

    public static void SetAsZero(this Transform trans)
    {
        // Position is reset in local space but rotation in world space, so a rotated parent still
        // leaves this transform with identity world rotation.
        trans.localPosition = Vector3.zero;
        trans.rotation = Quaternion.identity;
        trans.localScale = Vector3.one;
    }

    /// <summary>
    /// Returns null when no child exists at the path, and also when the child lacks a T component.
    /// </summary>
    public static T Find<T>(this Transform trans, string oName) where T : Component
    {
        Transform transform = trans.Find(oName);
        if (transform != null)
        {
            return transform.GetComponent<T>();
        }
        return default(T);
    }

    public static RectTransform FindRectTransform(this Transform trans, string path)
    {
        return trans.Find<RectTransform>(path);
    }
    public static Button FindButton(this Transform trans, string path)
    {
        return trans.Find<Button>(path);
    }
    public static Image FindImage(this Transform trans, string path)
    {
        return trans.Find<Image>(path);
    }
    public static RawImage FindRawImage(this Transform trans, string path)
    {
        return trans.Find<RawImage>(path);
    }
    public static Text FindText(this Transform trans, string path)
    {
        return trans.Find<Text>(path);
    }
    public static SpriteRenderer FindSpriteRenderer(this Transform trans, string path)
    {
        return trans.Find<SpriteRenderer>(path);
    }

    public static Button SetChildButtonAction(this Transform comp, string buttonName, UnityAction callback)
    {
        // FindButton returns null for a missing path or component, so AddListener then throws
        // rather than failing quietly.
        Button button = comp.transform.FindButton(buttonName);
        button.onClick.AddListener(callback);
        return button;
    }

    /// <summary>
    /// Returns where the line through this transform's world position along the direction meets y =
    /// 0. Example: position (0,10,0) and direction (0,-1,1) normalize to (0,-0.707,0.707);
    /// 10/-0.707 ≈ -14.14 scales it to (0,10,-10); subtracting gives (0,0,10).
    /// </summary>
    public static Vector3 TransformForwardCenter(this Transform trans, Vector3 direction)
    {
        Vector3 normalized = direction.normalized;
        return trans.position - trans.position.y / normalized.y * normalized;
    }

    /// <summary>
    /// Grows the height by value and moves the anchored position up by half of it; with a vertical
    /// pivot of 0.5 the bottom edge stays where it was. Example: value 20 adds 20 to height and 10
    /// to y.
    /// </summary>
    public static void AddTop(this RectTransform rectTrans, float value)
    {
        rectTrans.sizeDelta += new Vector2(0f, value);
        rectTrans.anchoredPosition += new Vector2(0f, value * 0.5f);
    }

    public static void AddBottom(this RectTransform rectTrans, float value)
    {
        rectTrans.sizeDelta += new Vector2(0f, value);
        rectTrans.anchoredPosition += new Vector2(0f, -value * 0.5f);
    }

    public static void AddLeft(this RectTransform rectTrans, float value)
    {
        rectTrans.sizeDelta += new Vector2(value, 0f);
        // Growth is to the left, so the centre moves by negative half the value.
        rectTrans.anchoredPosition += new Vector2(-value * 0.5f, 0f);
    }

    public static void AddRight(this RectTransform rectTrans, float value)
    {
        rectTrans.sizeDelta += new Vector2(value, 0f);
        rectTrans.anchoredPosition += new Vector2(value * 0.5f, 0f);
    }
}
