/*
 * Shows the loading screen with its progress bar already full at 100%, then opens the video view
 * on top.
 */
using com.fentavan;
using com.fentavan.mvc;
using UnityEngine;
using UnityEngine.UI;
using game;
using FairyGUI;
using game.ui.Loading;
using game.fairy;

namespace game
{

    public class LoadingView : FairyBaseView<UI_LoadingView, object, object>
    {
        public static readonly string Name = typeof(LoadingView).FullName;

        public LoadingView()
        {
            resPath = "ui/Loading";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            LoadingBinder.BindAll();
            InitContainer(UI_LoadingView.CreateInstance());
        }

        /// <summary>
        /// The bar's max and value are both set to 1, so it always shows as complete; no real
        /// progress is tracked here.
        /// </summary>
        public override void OnOpen(object param)
        {
            container.m_loadingProgressBar.max = 1;
            container.m_loadingProgressBar.value = 1;         
            container.m_loadingText.text = "努力加载中" + "100%";
            Mvc.Open(VideoView.Name);
        }
    }
}
