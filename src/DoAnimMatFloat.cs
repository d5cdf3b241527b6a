/*
 * Tweens the float property propName on a material from a sibling IMatProvider to endValue, after
 * optionally setting startValue on that material.
 */
using DG.Tweening;
using UnityEngine;

public class DoAnimMatFloat : DOAnmBase
{
    public string propName;

    public float startValue;
    public float endValue;

    public override Tweener DODetail()
    {
        var mat = GetComponent<IMatProvider>().GetProviderMat();
        if (setStartValue)
        {
            mat.SetFloat(propName, startValue);
        }
        return mat.DOFloat(endValue, propName, duration);
    }
}
