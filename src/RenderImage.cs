/*
 * Renders a model, seen by a camera inside an instantiated rig prefab, into a RenderTexture that a
 * RawImage displays. CreateNew builds the rig under the given root and offsets it along x per
 * instance so rigs stay apart. It then sizes the texture to the RawImage's rect and assigns the
 * texture to it. Awake finds the ModelRoot, CameraRoot and LightRoot children and the camera, and
 * Start renders a frame into the texture. SetModel places a model under ModelRoot with a reset
 * transform, and OnDestroy releases the texture and the current model.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RenderImage : MonoBehaviour
{
    #region Propert

    public Transform modelRoot { private set; get; }
    public Transform cameraRoot { private set; get; }
    public Transform lightRoot { private set; get; }

    public Camera cam { private set; get; }

    private GameObject model;
    private RenderTexture renderTexture;
    private Vector2Int size;
    /// <summary>
    /// Shared by all instances and bumped once per CreateNew, never decremented, so each new rig
    /// gets a larger offset.
    /// </summary>
    private static int indexOrder = 0;
    private RawImage rawImage;

    #endregion

    #region System

    public static RenderImage CreateNew(RawImage rawImage, Transform root)
    {
        indexOrder++;
        var renderCamObj = ResourcesManager.CreateGameObject("frame/ui/RenderImage.prefab", root, false);
        // For example, the third rig created sits at (3000, 0, 0).
        renderCamObj.transform.position = new Vector3(1000, 0, 0) * indexOrder;
        var script = renderCamObj.AddComponent<RenderImage>();
        // Rect sizes are truncated to whole pixels, so a 200.7 by 100.2 rect gives a 200x100
        // texture.
        script.size = new Vector2Int((int)rawImage.rectTransform.rect.width, (int)rawImage.rectTransform.rect.height);
        script.rawImage = rawImage;
        // Unity runs Awake inside AddComponent on an active object but defers Start, so the
        // texture exists before Start calls Render.
        script.CreateTextrue();
        return script;
    }

    private void Awake()
    {
        this.modelRoot = this.transform.Find("ModelRoot");
        this.cameraRoot = this.transform.Find("CameraRoot");
        this.lightRoot = this.transform.Find("LightRoot");

        this.cam = this.cameraRoot.GetComponentInChildren<Camera>();
    }

    private void Start()
    {
        Render();
    }

    #endregion

    #region Public

    public void SetModel(GameObject model, bool clearOld)
    {
        // The old model is released only when clearOld is true; otherwise it stays under ModelRoot
        // beside the new one.
        if (clearOld && this.model != null)
            ResourcesManager.Release(this.model);

        this.model = model;
        // ResetModel then puts the model at zero offset, unit scale and no rotation relative to
        // ModelRoot.
        model.transform.SetParent(modelRoot, false);
        ResetModel();
    }

    public virtual void ResetModel()
    {
        model.transform.localPosition = Vector3.zero;
        model.transform.localScale = Vector3.one;
        model.transform.localRotation = Quaternion.identity;
    }

    public RenderTexture GetTexure()
    {
        return renderTexture;
    }

    #endregion

    #region Private

    private void CreateTextrue()
    {
        // A second call keeps the first texture.
        if (renderTexture != null)
            return;

        // Requests a 24-bit depth buffer so the camera can depth-test the model.
        renderTexture = RenderTexture.GetTemporary(size.x, size.y, 24, RenderTextureFormat.ARGB32);
        renderTexture.antiAliasing = 1;
        renderTexture.filterMode = FilterMode.Point;
        renderTexture.anisoLevel = 0;
        if(renderTexture.useMipMap)
            renderTexture.useMipMap = false;

        if (rawImage != null)
        {
            rawImage.texture = renderTexture;

        }
    }

    private void Render(object param = null)
    {
        cam.gameObject.SetActive(true);
        //保存之前的缓冲区
        var previous = RenderTexture.active;
        cam.targetTexture = renderTexture;

        RenderTexture.active = renderTexture;
        //清除canvas
        GL.Clear(true, true, Color.clear);

        cam.Render();

        //恢复之前的缓冲区
        RenderTexture.active = previous;
    }

    private float rotateSpeed;

    private void RotateModel(PointerEventData arg0, Vector2 arg1)
    {
        // The delta is scaled to a 1920-wide reference, so on a 960-wide screen a delta of 5 at
        // speed 1 gives 10 degrees.
        float x = arg0.delta.x * rotateSpeed * 1920 / Screen.width;
        // Turns the root about its y axis against the drag direction.
        modelRoot.localEulerAngles = modelRoot.localEulerAngles - new Vector3(0, x, 0);
    }

    private void OnDestroy()
    {
        Destroy(this.renderTexture);
        if (this.model != null)
            ResourcesManager.Release(this.model);
    }

    #endregion
}
