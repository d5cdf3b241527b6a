/*
 * Plays background music and keeps a history of the handlers returned by Play, so PlayBefore can
 * drop the current track and replay the previous one with its stored volume and delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class BgmSoundPlayer : SoundPlayer {
    
	List<AudioPlayerHandler> playedBgm = new List<AudioPlayerHandler>();

	public override AudioPlayerHandler Play(string clipName, float power = 1f, ulong delay = 0UL) {

        var handler = base.Play(clipName, power, delay);

		playedBgm.Add(handler);

        return handler;
    }

    public virtual AudioPlayerHandler PlayBefore() {

    	if (playedBgm.Count == 0) {
    		return null;
    	}

    	// Discards the current track. The previous track is then played through base.Play, so it
    	// is not added to the history again.
    	playedBgm.RemoveAt(playedBgm.Count - 1);

    	if (playedBgm.Count == 0) {
    		return null;
    	}

    	var handler = playedBgm[playedBgm.Count - 1];

    	base.Play(handler.clipName, handler.power, handler.delay);
    	return handler;
    }

    #region Hotfix
    AudioPlayerHandler _H_base_Play(string P0, float P1, ulong P2) {
        return base.Play(P0, P1, P2);
    }
    #endregion
}
