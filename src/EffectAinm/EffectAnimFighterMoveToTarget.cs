/*
 * Moves each whoMove target's move root in world space to the base station position the provider
 * gives for position, tweening over duration with ease. The coroutine then waits duration plus
 * backDelay whether or not back is set; with back it tweens each root to zero local position over
 * backDuration with backEase, returning it to its parent's origin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/目标全局移动")]
	public class EffectAnimFighterMoveToTarget : EffectAnimBase 
	{
		//谁要移动
		public EffectTarget whoMove = EffectTarget.Attacker;
		//移动到哪个位置
		public EffectPosition position = EffectPosition.BeAttackerPosition;
		public Ease ease = Ease.OutBack;
		//是否要移动回原来的位置
		public bool back = true;
		public float backDelay;
		public float backDuration = 0.35f;
		public Ease backEase = Ease.OutBack;

		protected override IEnumerator DoDetail (EffectAnimTargetArg arg)
		{
			yield return new WaitForSeconds (Delay);
			var targets = EffectAnimManager.AnimProvider.GetTargets (whoMove, arg);
			// The destination is read once, so all targets head to the same point.
			Vector3 targetPos = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition (position, arg);
			foreach (var item in targets) 
			{
				item.GetEffectAnimMoveRoot().DOMove (targetPos, duration).SetEase(ease);
			}
			yield return new WaitForSeconds (duration);
			yield return new WaitForSeconds (backDelay);
			if (back) 
			{
				foreach (var item in targets) 
				{
					item.GetEffectAnimMoveRoot().DOLocalMove (Vector3.zero, backDuration).SetEase(backEase);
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
