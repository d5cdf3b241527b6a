/*
 * Sets the anchoredPosition of targetTrans to startValue, then tweens it to endValue. The Vector3
 * values convert to Vector2, so z is ignored.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

[AddComponentMenu("DoAnim/DoAnimRectMove-Rect移动")]
public class DoAnimRectMove : DoAnimTransformBase
{
    public Vector3 startValue = Vector3.zero;
    public Vector3 endValue = Vector3.zero;
    protected override IEnumerator DoNow()
    {
        // targetTrans must be a RectTransform; otherwise rt is null and the next line throws.
        RectTransform rt = this.targetTrans as RectTransform;
        rt.anchoredPosition = this.startValue;
        this.tweener = rt.DOAnchorPos(this.endValue, this.duration);
        this.SetAnimArgs();
        yield return null;
    }
}
