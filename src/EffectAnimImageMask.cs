/*
 * Implements IEffectAnimMask over a UI Image on its own Canvas. Colour reads, writes and DOTween
 * fades go to the Image, and Show toggles the object and sets the Canvas sorting order. Awake
 * caches both components, so it must run before any call.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Canvas))]
[RequireComponent(typeof(Image))]
public class EffectAnimImageMask : MonoBehaviour, IEffectAnimMask
{
    private Image img;
    private Canvas canvas;
    void Awake()
    {
        img = GetComponent<Image>();
        canvas = GetComponent<Canvas>();
    }

    public Tweener DoColor(Color endColor, float time)
    {
        return img.DOColor(endColor, time);
    }

    public Color GetMaskColor()
    {
        return img.color;
    }

    public void SetMaskColor(Color color)
    {
        img.color = color;
    }

    public void Show(bool isShow, int layer)
    {
        gameObject.SetActive(isShow);
        canvas.sortingOrder = layer;
    }
}
