/*
 * Shakes the position of target, or this transform, for duration and returns the tween. It never
 * uses setStartValue, so no start position is forced.
 */
using DG.Tweening;
using UnityEngine;

public class DOAnmShakePosition : DOAnmBase
{
    public Transform target;

    public float strength = 1; // 强度
    public int vibrato = 10; // 震动次数
    public float randomness = 90;


    public override Tweener DODetail()
    {
        var trans = transform;
        if (target != null)
        {
            trans = target;
        }


        return trans.DOShakePosition(duration, strength, vibrato, randomness);
    }
}
