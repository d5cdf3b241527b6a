/*
 * Moves target, or this transform, to the world position of the endPos transform, after an
 * optional jump to startPos's position.
 */
using DG.Tweening;
using UnityEngine;

public class DOAnmMoveWithTransform : DOAnmBase
{
    public Transform target;
    public Transform startPos;

    public Transform endPos;

    public override Tweener DODetail()
    {
        var trans = transform;
        if (target != null)
        {
            trans = target;
        }

        if (startPos != null && setStartValue)
        {
            trans.transform.position = startPos.position;
        }

        // The end position is read once here, so the tween does not follow endPos if it moves
        // later. Without endPos the method returns null.
        if (endPos != null)
        {
            return trans.DOMove(endPos.position, duration, false);
        }

        return null;
    }
}
