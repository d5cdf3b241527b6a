/*
 * Tweens the target's local scale from startValue to endValue over duration, and can hold the
 * scale at zero until play starts.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 缩放动画
/// </summary>
[AddComponentMenu("DoAnim/DoAnimScale-缩放")]
public class DoAnimScale : DoAnimTransformBase
{
    #region 变量

    /// <summary>
    /// 起始值
    /// </summary>
    public Vector3 startValue = new Vector3(0.8f,0.8f,0.8f);
    /// <summary>
    /// 结束值
    /// </summary>
    public Vector3 endValue = new Vector3(1, 1, 1);

    /// <summary>
    /// 起始值是否为0
    /// </summary>
    public bool startValueAsZero = false;

    #endregion

    #region 私有方法

    protected override void InitTarget(object target)
    {
        base.InitTarget(target);
        // The zero scale lasts only until DoNow runs, so with a delay the object stays hidden and
        // then jumps to startValue.
        if ( startValueAsZero )
            targetTrans.localScale = Vector3.zero;
    }

    protected override IEnumerator DoNow()
    {
        // Reset first so every replay starts from startValue.
        targetTrans.localScale = startValue;
        tweener = targetTrans.DOScale(endValue, duration);
        SetAnimArgs();
        yield return null;
    }

    #endregion
}
