/*
 * Spawns an effect, moves it in a straight line between two resolved positions, optionally
 * overshoots and flies it back, then destroys it. DoDetail keeps its waits the same length as each
 * tween, so each phase finishes before the next starts. GetTotalDuration adds up those same
 * phases.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
    // 特效往返飞行
    [AddComponentMenu("AA动画效果/特效直线飞行到坐标")]
    public class EffectAnimBulletFlyToPosition : EffectAnimBase
    {
        public string effectName;
        public Vector3 effectScale;
        public int effectLayer;
        public EffectPosition from;
        public EffectPosition to;
        public Ease ease;

        public float backDelay;
        public float backDuration;
        public Ease backEase;

        public EffectAnimBulletFlyToPosition()
        {
            effectScale = Vector3.one ;
            from = EffectPosition.AttackerPosition;
            to = EffectPosition.BeAttackerPosition;
            
            ease = Ease.Linear;
            backEase = Ease.Linear;
        }
        protected override void SetOverrideArgNow(string arg)
        {
            base.SetOverrideArgNow(arg);
            // The override argument replaces the name of the effect prefab to spawn.
            effectName = arg;
        }

        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            // Both endpoints are resolved before the Delay wait, so the flight uses the positions
            // as they were when the animation started.
            Vector3 fromPos = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition(from, arg);
            Vector3 toPos = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition(to, arg);

            yield return new WaitForSeconds(Delay);

            GameObject go = EffectAnimManager.AnimProvider.GetEffect(transform, effectName);
            SetGameObjectLayer(go, effectLayer);
            SetEffectScale(go, effectScale.x);

            go.transform.position = fromPos;
            go.transform.DOMove(toPos, duration).SetEase(ease);
            yield return new WaitForSeconds(duration);
            if (backDuration > 0)
            {
                // Overshoot point is the target plus 10% of the flight vector: from (0,0,0) to
                // (10,0,0) it is (11,0,0), reached over backDelay seconds before returning to
                // fromPos.
                go.transform.DOMove(toPos + ((toPos - fromPos) * 0.1f), backDelay).SetEase(ease);
                yield return new WaitForSeconds(backDelay);
                go.transform.DOMove(fromPos, backDuration).SetEase(ease);
                yield return new WaitForSeconds(backDuration);
            }
            // Reached only after the waits covering every tween started above, so the effect is
            // not removed mid-move.
            Destroy(go);
        }

        public override float GetTotalDuration()
        {
            if (!isActive)
                return 0;
            // The phases run in sequence, so their lengths add; an inactive component contributes
            // 0.
            return Delay + duration + backDelay + backDuration;
        }
    }
}
