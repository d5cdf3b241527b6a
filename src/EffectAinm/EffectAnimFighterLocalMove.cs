/*
 * Waits Delay seconds, then sets the local position of each chosen target's local-move root to
 * startPosition and tweens it to endPosition over duration with DOTween. Because the tween call
 * returns at once, the coroutine itself waits duration plus backDelay when back is set, then
 * tweens each root to zero local position over backDuration.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
	[AddComponentMenu ("AA动画效果/目标自身移动")]
	public class EffectAnimFighterLocalMove : EffectAnimBase 
	{
		//动画作用的目标
		public EffectTarget target = EffectTarget.Attacker;
		//开始位置
		public Vector3 startPosition;
		//结束位置
		public Vector3 endPosition;
		public Ease ease = Ease.OutBack;
		public bool back = false;
		public float backDelay;
		public float backDuration;
		public Ease backEase = Ease.OutBack;

		protected override IEnumerator DoDetail (EffectAnimTargetArg arg)
		{
			yield return new WaitForSeconds (Delay);
			var targets = EffectAnimManager.AnimProvider.GetTargets (target, arg);
			foreach (var item in targets) 
			{
				item.GetEffectAnimSelfLocalMoveRoot ().localPosition = startPosition;
				item.GetEffectAnimSelfLocalMoveRoot ().DOLocalMove (endPosition, duration);
			}
			if (back) 
			{
				yield return new WaitForSeconds (duration);
				yield return new WaitForSeconds (backDelay);
				foreach (var item in targets)
				{
					 item.GetEffectAnimSelfLocalMoveRoot().DOLocalMove (Vector3.zero, backDuration);
				}
			}
		}

		public override float GetTotalDuration ()
		{
			if (!isActive)
				return 0;
			if (back) 
			{
				// Example: Delay 0.1, duration 0.3, backDelay 0.2 and backDuration 0.4 give 1.0
				// seconds, matching the waits in DoDetail.
				return Delay + duration + backDelay+ backDuration;
			}
			return Delay + duration;
		}
	}
}
