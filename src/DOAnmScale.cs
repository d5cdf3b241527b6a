/*
 * Scales target, or this transform, to endValue. With the defaults and setStartValue set, it grows
 * from 0.8 to 1 on each axis.
 */
using DG.Tweening;
using UnityEngine;

public class DOAnmScale : DOAnmBase
{
    public Transform target;
    public Vector3 startValue = new Vector3(0.8f, 0.8f, 0.8f);
    public Vector3 endValue = Vector3.one;

    public override Tweener DODetail()
    {
        var trans = transform;
        if (target != null)
        {
            trans = target;
        }

        if (setStartValue)
        {
            trans.transform.localScale = startValue;
        }


        return trans.DOScale(endValue, duration);
    }
}
