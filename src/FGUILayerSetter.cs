/*
 * Finds the FairyGUI object that owns this GameObject's display object, forces its sorting order
 * to layerId every frame, and logs the order when it is first found and again after each frame's
 * updates.
 */
using UnityEngine;

//获取FGUI的Layer 用于UICanvas层级插入3D
public class FGUILayerSetter : MonoBehaviour {

    public int layerId;

    private FairyGUI.GObject obj;

    void Awake()
    {
        obj = GetComponent<FairyGUI.DisplayObjectInfo>().displayObject.gOwner;
        Debug.LogError(obj.sortingOrder);
    }

    void Update()
    {
        obj.sortingOrder = layerId;
    }

    void LateUpdate()
    {
        Debug.LogError($"SortingOrder is {obj.sortingOrder}");
    }
}
