/*
 * Plays sound effects with PlayOneShot, so several clips can overlap on one AudioSource instead of
 * each one replacing the source's clip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/** 特效音效播放器 */
public class EffectSoundPlayer : SoundPlayer {
    
    protected override void PlayNow(AudioClip clip, float power, ulong delay) {
        if (delay == 0) {
            source.PlayOneShot(clip, GetPlayerPower(power));
        }
        else {
            // A nonzero delay is counted in seconds by a coroutine, and the volume is read only
            // when the clip finally plays.
            StartCoroutine(PlayDelay(clip, power, delay));
        }
    }

    protected IEnumerator PlayDelay(AudioClip clip, float power, ulong delay) {
        yield return new WaitForSeconds(delay);

        source.PlayOneShot(clip, GetPlayerPower(power));
    }

    #region Hotfix
    void _H_base_PlayNow(AudioClip P0, float P1, ulong P2) {
        base.PlayNow(P0, P1, P2);
    }
    #endregion

}
