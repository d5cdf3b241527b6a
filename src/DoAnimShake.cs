/*
 * Three shakes act on local position, local euler rotation and local scale. Each records the
 * target's value when its target is set. On replay, each kills the running shake and restores that
 * value before starting a new one. Strength, vibrato count and randomness go straight to the
 * DOTween shake calls.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 坐标震动
/// </summary>
[AddComponentMenu("DoAnim/DoAnimShakeScale-坐标震动")]
public class DoAnimShakePosition : DoAnimTransformBase
{
    #region 变量

    public float power = 1.0f;

    public int time = 10;

    public float random = 90.0f;

    private Vector3 startPosition;

    #endregion

    #region 重载方法
    protected override void InitTarget(object target)
    {

        base.InitTarget(target);
        // Captured in InitTarget, which DoDo runs before every play, so the rest value is the
        // position at that moment.
        startPosition = targetTrans.localPosition;
    }

    protected override IEnumerator DoNow()
    {
        if ( tweener != null )
        {
            // Without the kill and reset, the new shake would start from wherever the old one left
            // off.
            tweener.Kill();
            targetTrans.localPosition = startPosition;
        }
        // false turns snapping off, and true makes the shake fade out toward its end.
        tweener = targetTrans.DOShakePosition(duration, power, time, random, false, true);
        yield return null;
    }
    #endregion
}

/// <summary>
/// 旋转震动
/// </summary>
[AddComponentMenu("DoAnim/DoAnimShakeRotate-旋转震动")]
public class DoAnimShakeRotate : DoAnimTransformBase
{
    #region 变量
    /// <summary>
    /// 震动强度
    /// </summary>
    public float power = 1.0f;
    /// <summary>
    /// 震动频率
    /// </summary>
    public int time = 10;

    /// <summary>
    /// 随机度
    /// </summary>
    public float random = 90.0f;

    private Vector3 startRotate;

    #endregion

    #region 重载方法
    protected override void InitTarget(object target)
    {

        base.InitTarget(target);
        startRotate = targetTrans.localEulerAngles;
    }

    protected override IEnumerator DoNow()
    {
        if (tweener != null)
        {
            tweener.Kill();
            targetTrans.localEulerAngles = startRotate;
        }
        // true fades the shake out, and rotation takes no snapping argument.
        tweener = targetTrans.DOShakeRotation(duration, power, time, random, true);
        yield return null;
    }
    #endregion
}

/// <summary>
/// 缩放震动
/// </summary>
[AddComponentMenu("DoAnim/DoAnimShakeScale-缩放震动")]
public class DoAnimShakeScale : DoAnimTransformBase
{
    #region 变量

    public float power = 1.0f;

    public int time = 10;

    public float random = 90.0f;

    private Vector3 startValue;

    #endregion

    #region 重载方法
    protected override void InitTarget(object target)
    {

        base.InitTarget(target);
        startValue = targetTrans.localScale;
    }

    protected override IEnumerator DoNow()
    {
        if (tweener != null)
        {
            tweener.Kill();
            targetTrans.localScale = startValue;
        }
        tweener = targetTrans.DOShakeScale(duration, power, time, random, true);
        yield return null;
    }
    #endregion
}
