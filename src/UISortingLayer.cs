/*
 * Follows the nearest parent Canvas. When its sorting layer changes, or its order plus
 * orderInLayer changes, the new layer and that sum go to the subclass's SetOrder. It checks once
 * in Awake and then every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class UISortingLayer : MonoBehaviour
{
    public int orderInLayer = 1;
    protected Canvas canvas;
    /// <summary>
    /// Both start at 0. So if the canvas is on layer 0 and its order plus orderInLayer is 0, such
    /// as order -1 with the default 1, the first SetOrder is skipped.
    /// </summary>
    int oldLayer = 0;
    int oldOrder = 0;
    protected virtual void Awake()
    {
        canvas = transform.GetComponentInParent<Canvas>();
        CheckOrder();
    }
    void Update()
    {
        CheckOrder();
    }
    public void CheckOrder()
    {
        // The canvas is looked up only in Awake or a subclass's ForceSetOrder, so without a parent
        // Canvas nothing is ever set.
        if (canvas == null)
            return;
        if (oldLayer == canvas.sortingLayerID && (canvas.sortingOrder + orderInLayer) == oldOrder)
        {
            return;
        }
        SetOrder(canvas.sortingLayerID, canvas.sortingOrder + orderInLayer);
        oldLayer = canvas.sortingLayerID;
        oldOrder = (canvas.sortingOrder + orderInLayer);
    }
    public abstract void SetOrder(int layer, int order);
    public virtual void ForceSetOrder()
    {
    }
}
