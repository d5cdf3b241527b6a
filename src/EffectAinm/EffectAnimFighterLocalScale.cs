/*
 * Scales each chosen target's self-rotate root: after Delay it sets localScale to startScale and
 * tweens it to endScale over duration with the ease curve. With back, which is on by default here,
 * it waits duration plus backDelay and tweens the scale to Vector3.one over backDuration, again
 * using ease. By default targets grow to 1.2 times and start back after 0.3 seconds more.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
	[AddComponentMenu ("AA动画效果/目标缩放")]
	public class EffectAnimFighterLocalScale : EffectAnimBase 
	{
		public EffectTarget target = EffectTarget.Attacker;
		public Vector3 startScale = Vector3.one;
		public Vector3 endScale = Vector3.one * 1.2f;
		public Ease ease = Ease.OutBack;
		public bool back= true;
		public float backDelay = 0.3f;
		public float backDuration = 0.35f;
		public Ease backEase = Ease.OutBack;
		protected override IEnumerator DoDetail (EffectAnimTargetArg arg)
		{
			yield return new WaitForSeconds (Delay);
			var targets = EffectAnimManager.AnimProvider.GetTargets (target, arg);
			foreach (var item in targets)
			{
				item.GetEffectAnimSelfRotateRoot().localScale = startScale;
				item.GetEffectAnimSelfRotateRoot().DOScale (endScale, duration).SetEase (ease);
			}
			if (back) 
			{
				yield return new WaitForSeconds (duration);
				yield return new WaitForSeconds (backDelay);
				foreach (var item in targets)
				{
					item.GetEffectAnimSelfRotateRoot().DOScale (Vector3.one, backDuration).SetEase (ease);
				}
			}
		}

		public override float GetTotalDuration ()
		{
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
