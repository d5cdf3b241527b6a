using FairyGUI;
using game.ui.Guide;
using game.fairy;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.unity.extension;

namespace game
{
    /// <summary>
    /// Guide display view on the guide show layer, above the mask view's layer setting.
    /// </summary>
    public class GuideView : FairyBaseView<UI_GuideView, object, object>
    {
        /// <summary>
        /// 视图名称
        /// </summary>
        public static readonly string Name = typeof(GuideView).FullName;

        public GuideView()
        {
            resPath = "ui/Guide";
            lv = MvcConst.View_Lv_0;
            this.layer = MvcConst.GuideShowLayer;
            // Not destroyed on close; the instance is reused when opened again.
            isCloseDestroy = false;
        }
        public override void Init()
        {
            base.Init();
            GuideBinder.BindAll();
            InitContainer(UI_GuideView.CreateInstance());
        }

        /// <summary>
        /// Overrides OnOpen without calling the base, so the open parameter is ignored.
        /// </summary>
        public override void OnOpen(object param)
        {

        }
    }
}
