/*
 * Applies a swappable material to the camera image. SetPostProcess stores the argument's material
 * or clears it on null, and OnRenderImage blits through it or copies the image unchanged.
 */
using UnityEngine;

public class EffectAinmPostProcessTarget : MonoBehaviour
{
    private Material mat = null;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mat != null)
        {
            mat.SetTexture("_MainTex", source);
            Graphics.Blit(source, destination, mat);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    public virtual void SetPostProcess(EffectAnimPostProcessArg arg)
    {
        if(arg == null)
        {
            mat = null;
        }else
        {
            mat = arg.mat;
        }
    }
}
