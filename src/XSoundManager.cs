/*
 * Sets up the three sound players on one persistent GameObject and exposes them through a static
 * instance. InitModule sets the instance, creates the root, adds the background, effect and voice
 * components, and gives each Init a different name so their saved keys differ. SendToServer sends
 * the background and effect on/off flags as 1 or 0.
 */
using UnityEngine;

/** 聲音管理器 */
public class XSoundManager : GameModuleBase {

    static XSoundManager _instance = null;
    public static XSoundManager instance {
        private set { _instance = value; }
        get { return _instance; }
    }

    /// 背景音樂播放器
    public BgmSoundPlayer bgmPlayer { protected set; get; }

    /// 特效播放器
    public EffectSoundPlayer effectPlayer { protected set; get; }

    /// 跨平台 語音播放器
    public SoundPlayer voicePlayer { protected set; get; }

    protected GameObject soundRoot;

    public override void InitModule(params object[] args) {
        instance = this;

        base.InitModule(args);

        soundRoot = new GameObject("SoundManager");
        // The root is kept across scene loads, so the players and their AudioSources survive scene
        // changes.
        GameObject.DontDestroyOnLoad(soundRoot);

        bgmPlayer = soundRoot.gameObject.AddComponent<BgmSoundPlayer>();
        effectPlayer = soundRoot.gameObject.AddComponent<EffectSoundPlayer>();
        // All three players share one GameObject, but each Init adds its own AudioSource.
        voicePlayer = soundRoot.gameObject.AddComponent<SoundPlayer>();

        bgmPlayer.Init("bgm");
        effectPlayer.Init("effect");
        voicePlayer.Init("voice");
    }

    public void SendToServer() {

        int bgm = bgmPlayer.GetIsOn() ? 1 : 0;
        int effect = effectPlayer.GetIsOn() ? 1 : 0;

        game.protocol.SocketRequests.GameSetting(bgm, effect);
    }

    #region Hotfix
    void _H_base_InitModule(object[] P0) {
        base.InitModule(P0);
    }
    #endregion
}
