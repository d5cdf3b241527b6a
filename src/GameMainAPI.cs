/*
 * Unity entry component that sets up UI scaling, video, JSON number importers and fonts, then
 * hands control to a GameMain instance whose Start, Update and Destroy follow this component's
 * lifecycle; SDK messages are forwarded to it as well.
 */
using FairyGUI;
using game;
using game.video;
using LitJson;
using UnityEngine;
using UnityEngine.Video;

public class GameMainAPI : MonoBehaviour
{
    public RenderTexture renderTexture;
    public VideoPlayer videoPlayer;
    public GameMain gameMain = new GameMain();

    private void Start()
    {
        GRoot.inst.SetContentScaleFactor(750, 1334, UIContentScaler.ScreenMatchMode.MatchWidthOrHeight);
        VideoManger.ins.Init(videoPlayer, renderTexture);
        // LitJson importers let JSON integers read as long fill string fields, and doubles fill
        // float fields.
        JsonMapper.RegisterImporter((long input) => input.ToString());
        JsonMapper.RegisterImporter((double input) => (float)input);
        JsonMapper.RegisterImporter<float, float>((float input) => input);

        UIConfig.defaultFont = "SourceHanSansCN-Medium";
        // Fonts are registered only when this load callback runs. Every listed name, including
        // both Sans names and the default font, maps to the same Heavy serif asset.
        ResourcesManager.LoadAsync<Font>("font/SourceHanSerifCN-Heavy.otf", (font_Hei) =>
        {
            RegisterFont("SourceHanSerifCN-Heavy", font_Hei);
            RegisterFont("SourceHanSerifCN-Bold", font_Hei);
            RegisterFont("SourceHanSerifCN-ExtraLight", font_Hei);
            RegisterFont("SourceHanSerifCN-Light", font_Hei);
            RegisterFont("SourceHanSerifCN-Medium", font_Hei);
            RegisterFont("SourceHanSerifCN-Regular", font_Hei);
            RegisterFont("SourceHanSerifCN-SemiBold", font_Hei);
            RegisterFont("SourceHanSansCN-Regular", font_Hei);
            RegisterFont("SourceHanSansCN-Medium", font_Hei);
        });

        UIObjectFactory.SetLoaderExtension(typeof(AssetBundleGLoader));

        Http.gameMain = this;
        gameMain.Start();
    }

    private void RegisterFont(string fontName, Font fontAsset)
    {
        DynamicFont font = new DynamicFont(fontName, fontAsset);
        font.keepCrisp = false;
        FontManager.RegisterFont(font, null);
    }

    private void Update()
    {
        gameMain.Update();
    }

    private void OnDestroy()
    {
        gameMain.Destroy();
        gameMain = null;
    }

    public void ReceiveSDKMessage(string n, string content)
    {
        gameMain.ReceiveSDKMessage(n, content);
    }
}
