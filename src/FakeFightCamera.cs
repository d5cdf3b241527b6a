/*
 * After the base 2D camera setup, renders into a loaded render texture at scale 3.6.
 */
using UnityEngine;

public class FakeFightCamera : CameraCtrl2D
{
    public override void InitCamera(params object[] args)
    {
        base.InitCamera(args);

        cameraSizeBet = 1.7777778f;
        RenderTexture rt = ResourcesManager.Load<RenderTexture>("prefab/fight/FakeFightRenderTexture.renderTexture");
        Cam.targetTexture = rt;
        SetScale(3.6f);
    }
}
