/*
 * Keeps the Renderers under this object sorted with their parent Canvas: the base class passes the
 * canvas layer and the canvas order plus orderInLayer to SetOrder.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RendererUISortingLayer : UISortingLayer
{
    Renderer[] renders;
    protected override void Awake()
    {
        // Must be filled before base.Awake, which runs CheckOrder and so SetOrder over this array.
        renders = GetComponentsInChildren<Renderer>();
        base.Awake();
    }
    public override void ForceSetOrder()
    {
        // Collects the renderers and the canvas again so the order also applies to renderers added
        // later.
        renders = GetComponentsInChildren<Renderer>();
        canvas = transform.GetComponentInParent<Canvas>();
        if (canvas != null)
        {
            SetOrder(canvas.sortingLayerID, canvas.sortingOrder + orderInLayer);
        }
    }
    public override void SetOrder(int layer, int order)
    {
        foreach (var render in renders)
        {
            render.sortingLayerID = layer;
            render.sortingOrder = order;
        }
    }
}
