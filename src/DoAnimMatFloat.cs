using DG.Tweening;
using UnityEngine;

/// <summary>
/// Tweens a float property on the material supplied by IMatProvider.
/// </summary>
public class DoAnimMatFloat : DOAnmBase
{
    public string propName;

    public float startValue;
    public float endValue;

    public override Tweener DODetail()
    {
        return GetComponent<IMatProvider>().GetProviderMat().DOFloat(endValue, propName, duration);
    }
}
