/*
 * Abstract camera controller that subclasses complete with position, scale, rotation and
 * screen-to-plane conversion. Awake calls InitCamera with no arguments. Enabling the component
 * subscribes a pinch handler on EasyTouch and disabling it unsubscribes the handler. Each pinch
 * delta becomes a scale change through AddScale and the subclass's GetScale and SetScale.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;

public abstract class CameraCtrlBase : MonoBehaviour
{
    private Camera cam;

    protected float scaleSpeed = 1;

    protected bool pinchScale = true;

    /// <summary>
    /// 相机最小缩放
    /// </summary>
    protected float minScaleSize = 2;
    
    /// <summary>
    /// 相机最大缩放
    /// </summary>
    protected float maxScaleSize = 5;
    
    /// <summary>
    /// 移动范围 0为无限制
    /// </summary>
    protected Vector3 minMoveRange = Vector3.zero;
    protected Vector3 maxMoveRange = new Vector3(100,100,100);


    public abstract void InitCamera(params object[] args);

    public Camera Cam
    {
        protected set
        {
            cam = value;
        }
        get
        {
            return cam;
        }
    }
    
    //--移动相关
    public abstract void SetCameraPosition(Vector3 position);

    public abstract Vector3 GetCameraPosition();

    //--缩放相关
    public abstract void SetScale(float scale, float time = 0);

    public abstract float GetScale();

    //--角度相关
    public abstract void SetCameraRotate(Vector3 value);

    public abstract Vector3 GetCameraRotate();

    public abstract Vector3 ScreenPlanePosition(Vector3 screenPosition);

    
    public abstract Transform GetShakeRoot();
    public abstract Transform GetMoveRoot();


    protected virtual void Awake()
    {
        this.InitCamera();
    }

    protected virtual void OnEnable()
    {
        this.AddListeners();
    }

    protected virtual void OnDisable()
    {
        // Unsubscribing on disable stops the static EasyTouch event from calling into a disabled
        // or destroyed controller.
        this.RemoveListeners();
    }

    protected virtual void RemoveListeners()
    {
        EasyTouch.On_Pinch-=this.EasyTouch_On_Pinch;
    }

    protected virtual void AddListeners()
    {
        EasyTouch.On_Pinch+=this.EasyTouch_On_Pinch;
    }
    

    protected virtual void EasyTouch_On_Pinch(Gesture gesture)
    {
        if (this.pinchScale)
        {
            // The delta is negated, so a positive deltaPinch lowers the scale value and a negative
            // one raises it.
            this.AddScale(-(gesture.deltaPinch));
        }
    }

    
    
    public virtual void SetCameraScaleSpeed(float scaleSpeed = 1)
    {
        this.scaleSpeed = scaleSpeed;
    }

    public virtual void AddScale(float value)
    {
        // The change is relative: AddScale reads the current scale and hands the sum to SetScale,
        // so any clamping or multiplication is left to the subclass.
        this.SetScale(this.GetScale() + value);
    }


    public virtual void SetFollowTarget(Transform target)
    {
        // target must be non-null, since its position is read at once for a one-off jump;
        // subclasses may keep following it afterwards.
        this.SetCameraPosition(target.position);
    }


}
