/*
 * In Awake, draws the Model's shared mesh through this object's CanvasRenderer. It uses the shared
 * material of the Model's MeshRenderer and a white tint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(CanvasRenderer))]
public class UIRenderer3D : UIBehaviour
{
    public GameObject Model;
    protected override void Awake()
    {
        // The Model must be assigned, with a MeshFilter and a MeshRenderer, before Awake runs.
        var mesh = Model.GetComponent<MeshFilter>().sharedMesh;
        var cr = GetComponent<CanvasRenderer>();
        cr.SetMaterial(Model.GetComponent<MeshRenderer>().sharedMaterial, 0);
        cr.SetMesh(mesh);
        cr.SetColor(Color.white);
        base.Awake();
    }
}
