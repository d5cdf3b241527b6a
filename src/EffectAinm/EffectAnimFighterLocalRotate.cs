/*
 * Waits Delay seconds, then for each chosen target sets the world Euler angles of its self-rotate
 * root to startRotate and tweens its local rotation to endRotate over duration in FastBeyond360
 * mode, so angles past 360 degrees give extra full turns. With back set, it waits duration plus
 * backDelay and tweens each root to zero local rotation using backMode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
	[AddComponentMenu ("AA动画效果/目标绕自身中心旋转")]
	public class EffectAnimFighterLocalRotate : EffectAnimBase 
	{
		public EffectTarget target = EffectTarget.Attacker;
		public Vector3 startRotate;
		public Vector3 endRotate;
		public Ease ease = Ease.OutBack;
		public bool back = false;
		public float backDelay;
		public float backDuration;
		public RotateMode backMode;
		public Ease backEase = Ease.OutBack;
		protected override IEnumerator DoDetail (EffectAnimTargetArg arg)
		{
			yield return new WaitForSeconds (Delay);
			var targets = EffectAnimManager.AnimProvider.GetTargets (target, arg);
			foreach (var item in targets)
			{
				item.GetEffectAnimSelfRotateRoot().eulerAngles = startRotate;
				item.GetEffectAnimSelfRotateRoot().DOLocalRotate (endRotate, duration, RotateMode.FastBeyond360);
			}
			if (back) 
			{
				yield return new WaitForSeconds (duration);
				yield return new WaitForSeconds (backDelay);
				foreach (var item in targets) 
				{
					item.GetEffectAnimSelfRotateRoot().DOLocalRotate (Vector3.zero, backDuration, backMode);
				}
			}
		}

		public override float GetTotalDuration ()
		{
			// An inactive effect reports zero length; otherwise the span matches the waits in
			// DoDetail.
			if (!isActive)
				return 0;
			if (back) 
			{
				return Delay + duration + backDelay+ backDuration;
			}
			return Delay + duration;
		}
	}
}
