/*
 * After Delay, starts a single camera shake using power as strength and count as vibrato. The
 * shake root is reset to zero before the shake starts and again when it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/相机震动")]
    public class EffectAnimCameraShake : EffectAnimBase
    {
        public float power;
        public int count;

        public EffectAnimCameraShake()
        {
            power = 0.1f;
            count = 25;
        }

        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield return new WaitForSeconds(Delay);
            EffectAnimManager.AnimProvider.GetCameraShakeRoot().transform.localPosition = Vector3.zero;
            EffectAnimManager.AnimProvider.GetCameraShakeRoot().DOShakePosition(duration, power, count, 90, false, true).OnComplete(() => { EffectAnimManager.AnimProvider.GetCameraShakeRoot().transform.localPosition = Vector3.zero; });
        }

        public override float GetTotalDuration()
        {
            if (!isActive) return 0;
            // The shake tween runs on after the coroutine ends; the returned total counts only the
            // delay.
            return Delay;
        }
    }
}
