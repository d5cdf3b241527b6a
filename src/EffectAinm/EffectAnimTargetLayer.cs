/*
 * Moves each target to layer after Delay, then to endLayer once the whole animation has run, as
 * timed by the EffectAnimsRoot on the same object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
    /// <summary>
    /// 设置目标层级
    /// </summary>
    [AddComponentMenu("AA动画效果/设置目标层级")]
    public class EffectAnimTargetLayer : EffectAnimBase
    {
        /// <summary>
        /// 目标
        /// </summary>
        public EffectTarget target = EffectTarget.Attacker;
        /// <summary>
        /// 层级
        /// </summary>
        public int layer = -10;
        /// <summary>
        /// 结束层级
        /// </summary>
        public int endLayer = -99;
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
                item.SetLayer(layer);
            }
            //等待动画结束
            yield return new WaitForSeconds(GetComponent<EffectAnimsRoot>().GetAnimTime() - Delay);
            // The wait above ends at the root's total animation time: with a total of 2 and Delay
            // 0.5 it is 1.5, so endLayer applies 2 after the start.
            foreach (var item in targets)
            {
                item.SetLayer(endLayer);
            }
            yield break;
        }
        /// <summary>
        /// 获取动画总时间
        /// </summary>
        /// <returns></returns>
        public override float GetTotalDuration()
        {
            // Reports zero because its wait comes from the root's total time rather than from
            // duration.
            return 0;
        }
    }
}
