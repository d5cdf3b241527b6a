/*
 * Shakes the position of each target's shake root with DOTween, either once after Delay or once
 * for each entry in loops. Each shake resets the target's shake position before it starts and
 * again when its tween completes.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace EffectAinm
{
    /// <summary>
    /// 目标震动
    /// </summary>
    [AddComponentMenu("AA动画效果/目标震动")]
    public class EffectAnimTargetShake : EffectAnimBase
    {
        /// <summary>
        /// 目标
        /// </summary>
        public EffectTarget target = EffectTarget.BeAttacker;
        /// <summary>
        /// 强度
        /// </summary>
        public float power = 0.1f;
        /// <summary>
        /// 震动次数
        /// </summary>
        public int count = 30;
        /// <summary>
        /// Each entry is a wait before one more shake; when the list is non-empty, Delay is not
        /// used.
        /// </summary>
        public List<float> loops = new List<float>();
        /// <summary>
        /// 动画过程
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            if (loops.Count == 0)
            {
                yield return DoDetailNow(arg,Delay);
                yield break;
            }
            for (int i = 0; i < loops.Count; i++)
            {
                // DoDetailNow returns right after starting its tweens, so each wait counts from
                // the previous shake's start, not from its end.
                yield return DoDetailNow(arg,loops[i]);
            }
        }
        /// <summary>
        /// 立即执行动画
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        protected IEnumerator DoDetailNow(EffectAnimTargetArg arg,float delay)
        {
            //等待起始时间
            yield return new WaitForSeconds(delay);
            //获取目标
            var targets = EffectAnimManager.AnimProvider.GetTargets(target, arg);
            // Targets are fetched anew on each call, so every loop shakes whoever the provider
            // returns at that moment.
            foreach (var item in targets)
            {
                var trs = item.GetEffectAnimShakeRoot();
                item.ResetShakePosition();
                trs.DOShakePosition(duration, power, count).OnComplete(()=> { item.ResetShakePosition(); });
            }
            yield break;
        }
        /// <summary>
        /// 获取动画总时间
        /// </summary>
        /// <returns></returns>
        public override float GetTotalDuration()
        {
            if(loops.Count<=0)
                return base.GetTotalDuration();

            float loopDuration = 0;
            for (int i = 0; i < loops.Count; i++)
            {
                loopDuration += loops[i];
            }
            // For loops [0.2, 0.3] and duration 0.5, shakes start at 0.2 and 0.5, and the last
            // ends at 1.0, which is the 0.5 sum plus 0.5.
            return loopDuration + duration;
        }
    }
}
