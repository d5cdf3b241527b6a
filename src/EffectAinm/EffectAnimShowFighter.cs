/*
 * Variant of EffectAnimHideFighter whose isShow override always returns true, so the inherited
 * behaviour shows fighters instead of hiding them.
 */
namespace EffectAinm
{
    /// <summary>
    /// 显示战斗者
    /// </summary>
    [UnityEngine.AddComponentMenu("AA动画效果/显示战斗者")]
    public class EffectAnimShowFighter : EffectAnimHideFighter
    {
        /// <summary>
        /// 是否显示
        /// </summary>
        protected override bool isShow
        {
            get
            {
                return true;
            }
        }
    }
}
