/*
 * Snaps targetTrans to startValue without checking setStartValue, then tweens it to endValue over
 * duration. gMove picks world position over localPosition, and SetAnimArgs then applies ease and
 * loops.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

[AddComponentMenu("DoAnim/DoAnimMove-移动")]
public class DoAnimMove : DoAnimTransformBase
{
    public Vector3 startValue = Vector3.zero;
    public Vector3 endValue = Vector3.zero;
    public bool gMove = false;
    protected override IEnumerator DoNow()
    {
        if (this.gMove)
        {
            this.targetTrans.position = this.startValue;
            this.tweener = this.targetTrans.DOMove(this.endValue, this.duration);
        }
        else
        {
            this.targetTrans.localPosition = this.startValue;
            this.tweener = this.targetTrans.DOLocalMove(this.endValue, this.duration);
        }
        this.SetAnimArgs();
        yield return null;
    }
}
