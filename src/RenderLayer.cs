/*
 * Copies the set sorting layer name and order onto every Renderer on this GameObject once, in
 * Awake.
 */
using UnityEngine;

public class RenderLayer : MonoBehaviour
{
    public string sortingLayerName = "Layer1";
    public int sortingOrder = 0;
    void Awake()
    {
        foreach(var item in GetComponents<Renderer>())
        {
            item.sortingLayerName = sortingLayerName;
            item.sortingOrder = sortingOrder;
        }
    }
}
