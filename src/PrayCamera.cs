/*
 * Pray-scene camera controller that applies scale 3.75 right after base initialisation, matching
 * the provider's default camera scale, and flags itself initialised only when the scene registers
 * it.
 */
using UnityEngine;
public class PrayCamera : CameraCtrl2D  ,IPraySceneComp
{
    private bool _isInit;
    public bool isInit { get { return _isInit; } protected set { _isInit = value; } }

    public override void InitCamera(params object[] args)
    {
        base.InitCamera(args);
        SetScale(3.75f,0);
    }

    public void InitPraySceneComp(PrayScene scene)
    {
        isInit = true;
    }

    public void DisposePraySceneComp()
    {
    }

    public void OnPraySceneAllCompsInitFinish()
    {
       
    }
}
