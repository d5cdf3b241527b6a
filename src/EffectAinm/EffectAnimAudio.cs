/*
 * Waits Delay seconds when run, then has the shared animation provider play the clip on this
 * GameObject with audioType and power.
 */
using System.Collections;
using UnityEngine;

namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/播放声音")]
    public class EffectAnimAudio : EffectAnimBase
    {
        public AudioClipType audioType;
        public string clip = "def";
        public float power = 1f;

        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield return new WaitForSeconds(Delay);
            EffectAnimManager.AnimProvider.PlayAudio(gameObject, audioType, clip, power);
        }

        /// <summary>
        /// An override argument replaces the clip name used by later plays.
        /// </summary>
        protected override void SetOverrideArgNow(string arg)
        {
            clip = arg;
        }
    }
}
