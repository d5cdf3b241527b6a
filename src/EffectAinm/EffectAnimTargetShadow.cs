/*
 * Tweens the effectDistance of a Shadow under each target from zero to value over 0.1 seconds
 * after Delay, holds it for duration, then tweens it back to zero. Targets are fetched once and
 * reused for both passes.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EffectAinm
{
    /// <summary>
    /// 目标阴影
    /// </summary>
    [AddComponentMenu("AA动画效果/目标阴影")]
    public class EffectAnimTargetShadow : EffectAnimBase
    {
        /// <summary>
        /// 目标
        /// </summary>
        public EffectTarget target = EffectTarget.Attacker;
        /// <summary>
        /// 阴影值
        /// </summary>
        public Vector2 value;
        /// <summary>
        /// 动画过程
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            //等待起始时间
            yield return new WaitForSeconds(Delay);
            //获取目标
            var targets = EffectAnimManager.AnimProvider.GetTargets(target, arg);
            foreach (var item in targets)
            {
                // Only the first Shadow found in the target's children is animated.
                var shadow = item.GetTransform().GetComponentInChildren<Shadow>();
                if (shadow != null)
                {
                    // The tween runs on its own and the coroutine does not wait for it, so
                    // duration counts from the tween's start.
                    DoTweenExtends.DOV2(Vector2.zero, (x) => { shadow.effectDistance = x; }, value, 0.1f);
                }
            }
            //等待动画结束
            yield return new WaitForSeconds(duration);
            foreach (var item in targets)
            {
                var trans = item.GetTransform();
                // Targets whose transform has become null by the second pass are skipped.
                if (trans == null)
                    continue;
                var shadow = trans.GetComponentInChildren<Shadow>();
                if (shadow != null)
                {
                    DoTweenExtends.DOV2(value, (x) => { shadow.effectDistance = x; }, Vector2.zero, 0.1f);
                }
            }
            yield break;
        }
        /// <summary>
        /// 获取动画总时间
        /// </summary>
        /// <returns></returns>
        public override float GetTotalDuration()
        {
            // Adds the 0.1 second return tween that starts after duration ends.
            return base.GetTotalDuration() + 0.1f;
        }
    }
}
