/*
 * Copies the serialized material on wake, registers the copy with the animation provider as the
 * post-process material, and destroys the copy on teardown.
 */
using UnityEngine;

[System.Serializable]
public class EffectAnimPostProcessArg
{
    public Material mat;
}

public class EffectAnimPostEffectBase : MonoBehaviour, IMatProvider
{
    public Material mat;
    protected Material copyMat;

    public Material GetProviderMat()
    {
        return copyMat;
    }

    private void Awake()
    {
        // Changes made through GetProviderMat stay off the shared material asset.
        copyMat = Instantiate(mat);
        var arg = new EffectAnimPostProcessArg();
        arg.mat = copyMat;
        EffectAnimManager.AnimProvider.SetPostProcess(arg);
    }

    private void OnDestroy()
    {
        if (copyMat != null)
        {
            Destroy(copyMat);
        }
    }
}
