/*
 * Zooms and pans the camera onto a resolved position, holds, then eases back. The default scale is
 * read once at the start. The move root and the camera scale are tweened together with the same
 * duration and ease. After the hold, both are reversed with the back settings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
namespace EffectAinm
{
    // 镜头聚焦
    [AddComponentMenu("AA动画效果/相机聚焦")]
    public class EffectAnimCameraFocus : EffectAnimBase
    {
        public float value;
        public Ease ease;
        public EffectPosition position;
        public float backDelay;
        public float backDuration;
        public Ease backEase;

        public EffectAnimCameraFocus()
        {
            value = 2;
            ease = Ease.OutBack;
            position = EffectPosition.AttackerPosition;
            backDelay = 1f;
            backDuration = 0.35f;
            backEase = Ease.OutBack;
        }


        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            float srcValue = EffectAnimManager.AnimProvider.GetCameraDefScale();
            Transform moveRoot = EffectAnimManager.AnimProvider.GetCameraMoveRoot();
            Vector3 pos = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition(position, arg);
            yield return new WaitForSeconds(Delay);
            moveRoot.DOMove(pos, duration).SetEase(ease);
            // Scale goes from the default to default times value: with default 1 and value 2 it
            // tweens 1 to 2 over duration.
            DoTweenExtends.DOFloat(srcValue, (x) => { EffectAnimManager.AnimProvider.SetCameraScale(x); }, srcValue * value, duration).SetEase(ease);
            yield return new WaitForSeconds(duration);
            // Holds the focused view for backDelay seconds after the zoom-in has finished.
            yield return new WaitForSeconds(backDelay);
            // Returns to local zero, so the move root ends at its parent's origin whatever pos
            // was.
            moveRoot.DOLocalMove(Vector3.zero, backDuration).SetEase(backEase);
            DoTweenExtends.DOFloat(srcValue * value, (x) => { EffectAnimManager.AnimProvider.SetCameraScale(x); }, srcValue, backDuration).SetEase(backEase);

        }
        
        public override float GetTotalDuration()
        {
            if (!isActive)
                return 0;
            // Sum of the sequential phases; an inactive component contributes 0.
            return duration  + Delay + backDelay+ backDuration;
        }
    }
}
