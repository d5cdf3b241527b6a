using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
    /// <summary>
    /// 在坐标生成特效
    /// </summary>
    [AddComponentMenu("AA动画效果/在坐标生成特效")]
    public class EffectAnimPositionEffect : EffectAnimBase
    {
        /// <summary>
        /// 参考坐标
        /// </summary>
        public EffectPosition position = EffectPosition.BeAttackerPosition;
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
        /// 特效偏移
        /// </summary>
        public Vector3 effectOffset = Vector3.zero;
        /// <summary>
        /// 是否跟随阵营旋转
        /// </summary>
        public bool rotateWithCamp;
        /// <summary>
        /// 动画过程
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            //等待起始时间
            yield return new WaitForSeconds(Delay);
            //获取位置
            var basePosition = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition(this.position, arg);
            //创建特效
            var effect = EffectAnimManager.AnimProvider.GetEffect(transform, effectName);
            // The layer is set before the null check, so the layer helper may receive null when no
            // effect was found.
            SetGameObjectLayer(effect, effectLayer);           
            if (effect != null)
            {
                // Only the x component of effectScale is passed on; y and z are not used here.
                SetEffectScale(effect, effectScale.x);
                effect.transform.position = basePosition + effectOffset;
                if (rotateWithCamp)
                {
                    // Relies on EffectPosition ordering: BeAttackerPosition and the values above it
                    // count as the defender side, values below as the attacker side.
                    if (position >= EffectPosition.BeAttackerPosition && arg.beAttackCampId == 0)
                    {
                        // Flips the effect when the defender is camp 0 or the attacker is camp 1,
                        // so it faces the other way.
                        Reserve(effect, basePosition);
                    }
                    else if (position < EffectPosition.BeAttackerPosition && arg.attackerCampId == 1)
                    {
                        Reserve(effect, basePosition);
                    }
                }
            }
            //等待动画结束
            yield return new WaitForSeconds(duration);
            //销毁特效
            Destroy(effect);
            yield break;
        }
        /// <summary>
        /// Turns the effect 180 degrees about z and mirrors the offset, so base (0,0,0) with offset
        /// (1,0,0) puts it at (-1,0,0).
        /// </summary>
        void Reserve(GameObject effectGo, Vector3 position)
        {
            effectGo.transform.localEulerAngles = new Vector3(0, 0,-180);
            effectGo.transform.position = position - effectOffset;
        }
        /// <summary>
        /// 设置覆盖参数
        /// </summary>
        /// <param name="arg"></param>
        protected override void SetOverrideArgNow(string arg)
        {
            base.SetOverrideArgNow(arg);
            // The override string replaces the effect name used by later runs.
            this.effectName = arg;
        }
    }
}
