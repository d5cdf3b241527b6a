/*
 * Rotates target, or this transform, in local Euler angles to endValue, with an optional jump to
 * startValue first.
 */
using DG.Tweening;
using UnityEngine;

public class DOAnmRotate : DOAnmBase
{
    public Transform target;
    public Vector3 startValue;
    public Vector3 endValue;
    /// <summary>
    /// FastBeyond360 lets rotations beyond 360 degrees turn fully instead of taking the shortest
    /// path.
    /// </summary>
    public RotateMode rotateMode = RotateMode.FastBeyond360;

    public override Tweener DODetail()
    {
        var trans = transform;
        if (target != null)
        {
            trans = target;
        }

        if (setStartValue)
        {
            trans.transform.localEulerAngles = startValue;
        }


        return trans.DOLocalRotate(endValue, duration, rotateMode);
    }
}
