/*
 * Plays a list of camera shakes one after another. ShakeArg holds the per-shake delay, strength
 * and vibrato. DoDetail walks the list in order, waiting each delay and then the shake. An empty
 * list does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
    [System.Serializable]
    public class ShakeArg
    {
        /// <summary>
        /// Seconds waited before this segment starts, counted from the end of the previous segment.
        /// </summary>
        public float delay;
        public float duration;
        public float power;
        public int count;
        public ShakeArg()
        {
            power = 0.1f;
            count = 25;
        }
    }
    [AddComponentMenu("AA动画效果/相机多段震动")]
    public class EffectAnimCameraMultiShake : EffectAnimBase
    {
       
        public List<ShakeArg> args;

        public EffectAnimCameraMultiShake()
        {
            args = new List<ShakeArg>();
        }

        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            // Reset before starting so an offset left by an earlier shake does not carry over.
            EffectAnimManager.AnimProvider.GetCameraShakeRoot().transform.localPosition = Vector3.zero;
            Transform shakeRoot = EffectAnimManager.AnimProvider.GetCameraShakeRoot();
            for (int i = 0; i < args.Count; i++)
            {
                ShakeArg a = args[i];
                yield return new WaitForSeconds(a.delay);
                // DOTween arguments are strength, vibrato, 90 degrees of randomness, no snapping,
                // and fade-out; on completion the root is snapped back to zero.
                shakeRoot.DOShakePosition(duration,a.power,a.count,90,false,true).OnComplete(()=> 
                {
                    shakeRoot.transform.localPosition = Vector3.zero;
                });
                yield return new WaitForSeconds(duration);
            }
        }
    }
}
