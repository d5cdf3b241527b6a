/*
 * Chooses the animated Transform: a Transform argument directly, a string as a child path through
 * transform.Find, or else this object's own transform.
 */
using UnityEngine;

/// <summary>
/// 对某个组件类的动画
/// </summary>
public abstract class DoAnimTransformBase : DoAnimBase
{
    public Transform targetTrans;
    /// <summary>
    /// 初始化, 设置动画目标
    /// </summary>
    /// <param name="target"></param>
    protected override void InitTarget(object target)
    {
        if (target != null)
        {
            if (target is Transform)
                targetTrans = target as Transform;
            else if (target is string)
                targetTrans = transform.Find(target as string);
        }
        // A targetTrans set in the inspector is kept when target is null.
        if (targetTrans == null)
            targetTrans = transform;
    }
}
