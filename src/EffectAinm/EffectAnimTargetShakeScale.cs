/*
 * Scale counterpart of the position shake: after Delay, each target's shake root runs a DOTween
 * scale shake using duration, power and count, and the coroutine ends without waiting for it.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
    /// <summary>
    /// 目标缩放震动
    /// </summary>
    [AddComponentMenu("AA动画效果/目标缩放震动")]
    public class EffectAnimTargetShakeScale : EffectAnimBase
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
                var trs = item.GetEffectAnimShakeRoot();
                item.ResetShakePosition();
                // ResetShakePosition is called before the shake and again from OnComplete when the
                // tween finishes; the tween itself is not awaited.
                trs.DOShakeScale(duration, power, count).OnComplete(() => { item.ResetShakePosition(); });
            }
            yield break;
        }
    }
}
