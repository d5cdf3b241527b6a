/*
 * After Delay, spawns the post-process prefab whose name is "PostProcess" plus the chosen type
 * (Smoke gives "PostProcessSmoke"). It keeps the prefab for duration seconds, then destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/相机后处理")]
    public class EffectAnimCameraPostProcess : EffectAnimBase
    {
        public enum EffectType
        {
            CircleFade,Hologram2,Smoke,Destroy
        }
        public EffectType effectType;
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield return new WaitForSeconds(Delay);
            GameObject go = EffectAnimManager.AnimProvider.GetEffect(transform,"PostProcess"+ effectType.ToString());
            yield return new WaitForSeconds(duration);
            Destroy(go);
        }
    }
}
