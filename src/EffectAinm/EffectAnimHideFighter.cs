/*
 * After Delay, sets every fighter's visibility to the opposite of isShow when showOthers is set,
 * then sets the chosen targets to isShow; after duration it shows all fighters again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
	[AddComponentMenu ("AA动画效果/隐藏其他战斗者")]
	public class EffectAnimHideFighter : EffectAnimBase 
	{
		public EffectTarget targets;
		/// <summary>
		/// 指定目标为显示还是隐藏
		/// </summary>
		protected virtual bool isShow{ get{ return false; } }
		public bool showOthers = true;

		protected override IEnumerator DoDetail (EffectAnimTargetArg arg)
		{
			yield return new WaitForSeconds (Delay);
			var allfighter = EffectAnimManager.AnimProvider.GetTargets (EffectTarget.AllFighters, arg);
			if (showOthers) 
			{
				foreach (var item in allfighter) 
				{
					item.SetEffectAnimShow (!isShow);
				}
			}
			// Runs after the loop over all fighters, so chosen targets that are also fighters end
			// up with isShow.
			foreach (var item in EffectAnimManager.AnimProvider.GetTargets (targets, arg)) 
			{
				item.SetEffectAnimShow (isShow);
			}
			yield return new WaitForSeconds (duration);
			foreach (var item in allfighter)
			{
				item.SetEffectAnimShow (true);
			}
		}
	}
}
