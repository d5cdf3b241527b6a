/*
 * Sets up a time-scale effect whose DoDetail ends at once, so Do only picks Delay. The tweeners t
 * and t2 are killed when the component is destroyed.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// 时间流逝
/// </summary>
namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/子弹时间")]
    public class EffectAnimTimeScale : EffectAnimBase
    {
        public float startValue = 1f;
        public float endValue = 1f;
        public float backDelay = 0;
        public float backDuration = 0;
        private Tweener t = null;
        private Tweener t2 = null;
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield break;
        }

        private void OnDestroy()
        {
            t.Kill();
            t2.Kill();
        }

        public override float GetTotalDuration()
        {
            // Still reports Delay plus duration, even though the coroutine finishes immediately.
            return base.GetTotalDuration();
        }
    }
}
