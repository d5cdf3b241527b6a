/*
 * Wraps one AudioSource per player, with a saved volume and an on/off flag keyed by the player's
 * name, and returns a record of each successful play for later replay. Init must run first: it
 * loads the saved settings, adds the AudioSource and applies the mute state, and the other methods
 * rely on all three. Subclasses change how a clip starts by overriding PlayNow.
 */
using UnityEngine;

/** 聲音播放記錄 */
public class AudioPlayerHandler {

    public string clipName;

    public float power;
    public ulong delay;
}

/** 聲音播放器 */
public class SoundPlayer : MonoBehaviour {

    // 聲道
    protected AudioSource source;

    // 音量
    protected SFloat savedPower;

    // 是否開啟
    protected SBool isOn;

    /** 取得玩家播放的實際音量 */
    public float GetPlayerPower(float rate) {
        // Scales the call's rate by the saved volume: a saved 0.5 and a rate of 0.8 give 0.4.
        return savedPower.data * rate;
    }

    public virtual void Init(string name) {

        // 記載存檔數據
        savedPower = new SFloat("soundpower_" + name, 1f);
        isOn = new SBool("soundison_" + name, true);

        source = this.gameObject.AddComponent<AudioSource>();

        // 啟用狀態
        source.mute = !isOn.data;
    }

    /** 音效開關 */
    public virtual void SetIsOn(bool isOn) {
        this.isOn.data = isOn;
        // Muting lets playback continue silently instead of stopping it.
        source.mute = !isOn;
    }

    /** 音效開關 */
    public virtual bool GetIsOn() {
        return isOn.data;
    }

    public virtual AudioPlayerHandler Play(string clipName, float power = 1f, ulong delay = 0) {

        var clip = ResourcesManager.Load<AudioClip>(clipName);

        // If the clip cannot be loaded, nothing plays and null is returned.
        if (clip == null) {
            return null;
        }

        AudioPlayerHandler handler = new AudioPlayerHandler();
        handler.clipName = clipName;
        handler.power = power;
        handler.delay = delay;

        PlayNow(clip, power, delay);

        return handler;
    }

    protected virtual void PlayNow(AudioClip clip, float power, ulong delay) {
        source.clip = clip;
        // AudioSource.Play(ulong) counts the delay in samples, not seconds. Assigning the clip
        // replaces whatever this source was playing.
        source.volume = GetPlayerPower(power);
        source.Play(delay);
    }

    public virtual void Pause() {
        source.Pause();
    }

    public virtual void UnPause() {
        source.UnPause();
    }

    public virtual void Stop() {
        source.Stop();
    }

    /** 取得Player是否正在播放 */
    public bool IsPlaying() {
        return source.isPlaying;
    }

    /** 正在播放的目標clipName,如果沒有則返回null */
    public string GetPlayingClip() {
        if (!IsPlaying()) {
            return null;
        }
        // Returns the AudioClip's own name, which may differ from the load path passed to Play.
        return source.clip.name;
    }
}
