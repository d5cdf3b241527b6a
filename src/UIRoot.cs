/*
 * Sets up the persistent UI root. Init keeps it across scene loads, finds the two canvas rects,
 * maps the Layer children by index, takes the child camera, narrows the canvas when the safe area
 * is narrower than the screen, and makes that camera EasyTouch's only touch camera. WorldToLocal
 * converts world points to canvas coordinates, correcting for that narrowing.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using XLua;
using HedgehogTeam.EasyTouch;

[Hotfix]
public class UIRoot : MonoBehaviour
{
    RectTransform m_CanvasRoot;
    Dictionary<int, RectTransform> m_Layers = new Dictionary<int, RectTransform>();
    Camera m_Cam;
    int m_LongSizeDelta = 60;

    RectTransform m_CanvasRect;
    Vector2 m_LongSizeRealOffset = Vector2.zero;

    /// <summary>
    /// /CanvasRoot/Canvases
    /// </summary>
    public RectTransform canvasRoot
    {
        private set { m_CanvasRoot = value; }
        get { return m_CanvasRoot; }
    }

    public Camera cam
    {
        private set { m_Cam = value; }
        get { return m_Cam; }
    }

    internal int GetLongSizeDelta()
    {
        return m_LongSizeDelta;
    }

    public virtual void Init(params object[] args)
    {
        DontDestroyOnLoad(gameObject);
        gameObject.name = "UIRoot";
        m_CanvasRect = transform.FindRectTransform("CanvasRoot");
        m_CanvasRoot = transform.FindRectTransform("CanvasRoot/Canvases");

        // The inclusive bound registers 11 layers, keys 0 to 10.
        for (var i = 0; i <= 10; i++)
        {
            var o = m_CanvasRoot.Find<RectTransform>("Layer" + i);
            m_Layers[i] = o;
        }

        cam = transform.Find("Camera").GetComponent<Camera>();

        SetSafeArea();
        EasyTouch.instance.touchCameras = new List<ECamera>();
        ECamera camera = new ECamera(cam, true);
        EasyTouch.instance.touchCameras.Add(camera);
    }

    void SetSafeArea()
    {
        var safeArea = Screen.safeArea;
        if (safeArea.width == Screen.width)
            return; // not in iphone x, no need to set safe area

        // With the default m_LongSizeDelta of 60, sizeDelta becomes (-120, 0), making the Canvases
        // rect narrower than its CanvasRoot parent.
        m_CanvasRoot.sizeDelta = new Vector2(-m_LongSizeDelta * 2, 0);
    }

    public RectTransform GetLayerRoot(int layer)
    {
        if (m_Layers.ContainsKey(layer) && m_Layers.ContainsKey(layer))
            return m_Layers[layer];
        Debug.LogError("UI layer is null " + layer);
        return null;
    }

    /// <summary>
    /// 屏幕坐标转FGUI坐标
    /// </summary>
    public Vector2 GetFGuiPosition(Vector3 screenPosition)
    {
        return Vector2.zero;
    }

    public Vector2 WorldToLocal(Vector3 world, Camera cam = null)
    {
        float LongSizeDeleta1, LongSizeDeleta2;
        LongSizeDeleta1 = (m_CanvasRect.rect.width - m_CanvasRoot.rect.width);
        LongSizeDeleta2 = (m_CanvasRect.rect.height - m_CanvasRoot.rect.height);
        // Half the size difference is the inset on each side; e.g. 1334 against 1214 wide gives an
        // x offset of 60.
        m_LongSizeRealOffset = new Vector2(LongSizeDeleta1, LongSizeDeleta2) * 0.5f;


        Camera camera = null;
        if (cam == null)
        {
            // Without a camera argument, the object named Stage Camera is looked up on every call.
            camera = GameObject.Find("Stage Camera").GetComponent<Camera>();
        }
        else
        {
            camera = cam;
        }

        Vector3 pos = camera.WorldToViewportPoint(world);
        // Viewport coordinates from 0 to 1 are scaled to the outer canvas size, then the offset
        // shifts them into the inner Canvases space.
        return new Vector2(m_CanvasRect.rect.width * pos.x, m_CanvasRect.rect.height * pos.y) - m_LongSizeRealOffset;
    }

}
