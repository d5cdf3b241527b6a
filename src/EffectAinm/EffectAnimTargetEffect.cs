/*
 * Spawns a named effect under each target's effect root after Delay, keeps every spawned object in
 * a list, and destroys them after duration. ClearAnim empties the same list early, and OnDestroy
 * sweeps it again, so effects do not outlive an interrupted animation. SetOverrideArgNow lets a
 * runtime argument replace the effect name before playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
    /// <summary>
    /// 在目标位置生成特效
    /// </summary>
    [AddComponentMenu("AA动画效果/在目标位置生成特效")]
    public class EffectAnimTargetEffect : EffectAnimBase
    {
        /// <summary>
        /// 目标
        /// </summary>
        public EffectTarget target;
        /// <summary>
        /// 特效名
        /// </summary>
        public string effectName;
        /// <summary>
        /// 特效大小
        /// </summary>
        public Vector3 effectScale = Vector3.one;
        /// <summary>
        /// 特效层级
        /// </summary>
        public int effectLayer;
        /// <summary>
        /// 创建的特效
        /// </summary>
        private List<GameObject> effects = new List<GameObject>();
        /// <summary>
        /// 临时 是否创建在对侧
        /// </summary>
        public bool opposite;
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
            // The opposite flag is passed through to choose which of the target's effect roots
            // becomes the parent.
            foreach (var item in targets)
            {
                //创建特效
                var e = EffectAnimManager.AnimProvider.GetEffect(item.GetEffectAnimEffectRoot(opposite), effectName);
                SetGameObjectLayer(e, effectLayer);
                SetEffectScale(e,effectScale.x);
                // A null effect is logged by its name and skipped, so it is never tracked.
                if (e == null)
                {
                    Debug.LogError(effectName);
                    continue;
                }
                // Zeroing the local position places the effect exactly at its parent root.
                e.transform.localPosition = Vector3.zero;
                effects.Add(e);
            }
            //等待动画结束
            yield return new WaitForSeconds(duration);
            // Objects already destroyed elsewhere compare equal to null in Unity, so the check
            // skips them.
            foreach (var e in effects)
            {
                //销
                if (e != null)
                {
                    Destroy(e);
                }
            }
            yield break;
        }
        /// <summary>
        /// 设置覆盖参数
        /// </summary>
        /// <param name="arg"></param>
        protected override void SetOverrideArgNow(string arg)
        {
            base.SetOverrideArgNow(arg);
            // The override argument becomes the effect name used by the next DoDetail run.
            this.effectName = arg;
        }
        /// <summary>
        /// 立即清理相关动画 不等待
        /// </summary>
        public override void ClearAnim()
        {
            base.ClearAnim();
            foreach (var e in effects)
            {
                //销
                if (e != null)
                {
                    Destroy(e.gameObject);
                }
            }
            // Emptying the list means later sweeps only see effects spawned after this call.
            effects.Clear();
        }
        /// <summary>
        /// Destroys any effects still tracked when this component goes away, which covers a
        /// coroutine stopped before its own cleanup ran.
        /// </summary>
        private void OnDestroy()
        {
            foreach (var e in effects)
            {
                //销
                if (e != null)
                {
                    Destroy(e);
                }
            }
        }
    }
}
