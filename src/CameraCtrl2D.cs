/*
 * Drives a 2D orthographic camera through a Root, Handler, Camera transform chain. Position and
 * rotation are set on Root, zoom is set on the camera's orthographic size, and shakes target the
 * camera transform. Requested scales are multiplied by a portrait-screen factor before clamping,
 * and pinch zoom is turned off. Once a follow target is set, LateUpdate copies its position onto
 * Root every frame.
 */
using DG.Tweening;
using UnityEngine;

public class CameraCtrl2D : CameraCtrlBase
{
    protected Transform cameraRoot;

    protected Transform cameraHandler;

    protected Transform curFollow;

    /// <summary>
    /// Multiplier applied to every requested scale; it stays at 1 when the screen is not taller
    /// than it is wide.
    /// </summary>
    protected float cameraSizeBet = 1;
    private float cameraSize = 1;


    public override void InitCamera(params object[] args)
    {
        this.cameraRoot = transform.Find("Root");
        this.cameraHandler = this.cameraRoot.Find("Handler");
        this.Cam = this.cameraHandler.Find("Camera").GetComponent<Camera>();
        // Replaces the base class zoom range of 2 to 5 with 0 to 1000.
        this.minScaleSize = 0;
        this.maxScaleSize = 1000;
        if (Screen.width < Screen.height)
        {
            // Portrait only: the ratio of height to width, floored at 16:9. Example: a 1080×2340
            // screen gives 2.1667, while a 1080×1440 screen gives 1.3333, which is raised to
            // 1.7778.
            this.cameraSizeBet = Screen.height * 1.0f / Screen.width;
            this.cameraSizeBet = Mathf.Max(1.7777778f, this.cameraSizeBet);
        }

        this.pinchScale = false;
    }

    public override Vector3 GetCameraPosition()
    {
        return cameraRoot.transform.position;
    }

    public override Vector3 GetCameraRotate()
    {
        return this.cameraRoot.transform.eulerAngles;
    }

    public override float GetScale()
    {
        return this.Cam.orthographicSize;
    }

    public override Vector3 ScreenPlanePosition(Vector3 screenPosition)
    {
        Vector3 pos = this.Cam.ScreenToWorldPoint(screenPosition);
        return new Vector3(pos.x, pos.y, 0);
    }

    public override void SetCameraPosition(Vector3 position)
    {
        this.cameraRoot.position = position;
    }

    public override void SetCameraRotate(Vector3 value)
    {
        this.cameraRoot.eulerAngles = value;
    }

    public override void SetScale(float scale, float time = 0)
    {
        // Example: in portrait with a factor of 1.7778, SetScale(5) stores 8.889 and applies it
        // clamped to 0–1000. With a time above zero, the size tweens there through DOTween instead
        // of jumping.
        this.cameraSize = scale * this.cameraSizeBet;
        if (time <= 0)
        {
            this.Cam.orthographicSize = Mathf.Clamp(this.cameraSize, this.minScaleSize, this.maxScaleSize);
        }
        else
        {
            this.Cam.DOOrthoSize(Mathf.Clamp(this.cameraSize, this.minScaleSize, this.maxScaleSize), time);
        }
    }
    
    public override void SetFollowTarget(Transform target)
    {
        base.SetFollowTarget(target);
        this.curFollow = target;
    }

    /// <summary>
    /// Following runs in LateUpdate, so the camera reads the target position after that frame's
    /// Update calls have moved it.
    /// </summary>
    protected virtual void LateUpdate()
    {
        this.CheckFollow();
    }

    protected virtual void CheckFollow()
    {
        if (this.curFollow != null)
        {
            // Root takes the target's full position, z included.
            this.SetCameraPosition(this.curFollow.position);
        }
    }

    
    
    public virtual Vector3 WorldToScreenPoint(Vector3 pos)
    {
        return this.Cam.WorldToScreenPoint(pos);
    }
    
    public virtual Vector3 ScreenToWorldPoint(Vector3 pos)
    {
        return this.Cam.ScreenToWorldPoint(pos);
    }
    
    public override Transform GetShakeRoot()
    {
        return this.Cam.transform;
    }

    public override Transform GetMoveRoot()
    {
        return this.cameraRoot;
    }
}
