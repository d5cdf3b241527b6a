/*
 * After Delay, tilts each target's pivot-rotate root around a chosen pivot, top centre by default.
 * It sets the RectTransform pivot, snaps to startRotate, then tweens the local rotation to
 * endRotate over duration with DOTween. When back is set, it waits duration plus backDelay, tweens
 * back to zero over backDuration, and resets the pivot on completion. The rotation fields come
 * from the base class.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/目标绕顶部旋转")]
    public class EffectAnimTargetTopRotate : EffectAnimFighterLocalRotate
    {
        public Vector2 povit = new Vector2(0.5f, 1);


        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield return new WaitForSeconds(Delay);
            var targets = EffectAnimManager.AnimProvider.GetTargets(target, arg);
            foreach (var item in targets)
            {
                item.GetEffectAnimPovitRotateRoot().GetComponent<RectTransform>().pivot = povit;
                item.GetEffectAnimPovitRotateRoot().eulerAngles = startRotate;
                item.GetEffectAnimPovitRotateRoot().DOLocalRotate(endRotate, duration, RotateMode.FastBeyond360);
            }
            if (back)
            {
                // For example, duration 0.5 and backDelay 0.2 start the return 0.7 seconds after
                // the first tween.
                yield return new WaitForSeconds(duration);
                yield return new WaitForSeconds(backDelay);
                foreach (var item in targets)
                {
                    item.GetEffectAnimPovitRotateRoot().DOLocalRotate(Vector3.zero, backDuration, backMode).OnComplete(() =>
                    {
                        // Resets to top centre rather than to the pivot the root had before.
                        item.GetEffectAnimPovitRotateRoot().GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1);
                    });
                }

            }
        }
    }
}
