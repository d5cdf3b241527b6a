/*
 * Fight-scene camera on top of CameraCtrl2D. InitCamera fixes the zoom at 3.75, the same default
 * FightAnimProvider reports, offsets the camera, clears to solid black and disables pinch scaling.
 * As a scene component it only records that it was initialised.
 */
using UnityEngine;

public class FightCamera : CameraCtrl2D,IFightSceneComp {

    private bool _isInit = false;
    public bool isInit
    {
        protected set
        {
            _isInit = value;
        }
        get
        {
            return _isInit;
        }
    }

    public override void InitCamera(params object[] args)
    {
        // The base setup runs first, so the settings below are applied after it.
        base.InitCamera(args);
        SetScale(3.75f, 0);
        transform.localPosition = new Vector3(0.3f, 0.2f);
        Cam.clearFlags = CameraClearFlags.SolidColor;
        Cam.backgroundColor = Color.black;
        pinchScale = false;
    }
    public void InitFightSceneComp(FightScene scene)
    {
        isInit = true;
    }

    public void DisposeFightSceneComp()
    {
        
    }

    public void OnFightSceneAllCompsInitFinish()
    {
       
    }
}
