/*
 * After Delay, fades a mask, looked up from the provider by the name of maskType and shown with
 * maskLayer, from startColor to endColor over duration. It then holds for backDelay and fades to
 * endColor's RGB at zero alpha over backDuration; if no mask is found the coroutine ends early.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
	[AddComponentMenu ("AA动画效果/遮罩")]
	public class EffectAnimMask : EffectAnimBase 
	{
		public enum MaskType
		{
			Fighters = 100
		}
		public MaskType maskType = MaskType.Fighters;
		//层级
		public int maskLayer = -20;
		public  Color startColor = new Color(0,0,0,0);
		public Color endColor = new Color(0,0,0,0.5f);

		public float backDelay = 0.8f;
		public float backDuration = 0.2f;

		protected override IEnumerator DoDetail (EffectAnimTargetArg arg)
		{
			yield return new WaitForSeconds (Delay);
			IEffectAnimMask mask = EffectAnimManager.AnimProvider.GetEffectAnimMask(maskType.ToString());
			if (mask == null)
				yield break;
			mask.Show(true, maskLayer);
			mask.SetMaskColor(startColor);
			mask.DoColor(endColor, duration);
			// Waiting backDelay plus duration starts the fade-out backDelay seconds after the
			// fade-in ends.
			yield return new WaitForSeconds (backDelay + duration);
			Color t_endcolor = new Color (endColor.r, endColor.g, endColor.b, 0);
			mask.DoColor (t_endcolor, backDuration);
		}

		public override float GetTotalDuration ()
		{
			return duration + Delay + backDelay + backDuration;
		}
	}
}
