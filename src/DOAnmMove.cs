/*
 * Moves target, or this object's own transform when target is unset, from an optional startPos to
 * endPos over duration. isLocalMove picks local coordinates or world coordinates for both the
 * reset and the tween.
 */
using DG.Tweening;
using UnityEngine;

public class DOAnmMove : DOAnmBase
{
    public Transform target;
    public Vector3 startPos;

    public Vector3 endPos;
    public bool isLocalMove = true;

    public override Tweener DODetail()
    {
        var trans = transform;
        if (target != null)
        {
            trans = target;
        }

        if (isLocalMove)
        {
            if (setStartValue)
            {
                trans.transform.localPosition = startPos;
            }

            // The false argument turns off snapping to whole units.
            return trans.DOLocalMove(endPos, duration, false);
        }

        if (setStartValue)
        {
            trans.transform.position = startPos;
        }

        return trans.DOMove(endPos, duration, false);
    }
}
