/*
 * Sets local Euler angles to startValue, then tweens the rotation to endValue. With FastBeyond360,
 * an endValue z of 720 spins two full turns.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

[AddComponentMenu("DoAnim/DoAnimRotate-旋转")]
public class DoAnimRotate : DoAnimTransformBase
{
    public Vector3 startValue = Vector3.zero;
    public Vector3 endValue = Vector3.zero;
    public RotateMode rotateMode = RotateMode.FastBeyond360;

    protected override IEnumerator DoNow()
    {
        this.targetTrans.localEulerAngles = this.startValue;
        this.tweener = this.targetTrans.DORotate(this.endValue, this.duration, this.rotateMode);
        this.SetAnimArgs();
        yield return null;
    }
}
