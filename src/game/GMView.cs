/*
 * Small GM entry view on the tip layer; clicking its gmBtn opens GMMenuView.
 */
using game.ui.GM;
using UnityEngine;
using game.constant;
using com.fentavan.net.socket;
using game.proto;
using game.fairy;
using com.fentavan.mvc;
using FairyGUI;

namespace game
{
    public class GMView : FairyBaseView<UI_GMView, object, object>
    {
        /// <summary>
        /// 视图名称
        /// </summary>
        public static readonly string Name = typeof(GMView).FullName;

        public GMView()
        {
            resPath = "ui/GM";
            this.layer = MvcConst.Tip_Layer;
            this.lv = MvcConst.View_Lv_0;
        }
        public override void Init()
        {
            base.Init();
            // Binders are registered before CreateInstance so that FairyGUI returns the generated
            // UI_GMView type with its named children, such as m_gmBtn.
            GMBinder.BindAll();
            InitContainer(UI_GMView.CreateInstance());
            OnClick(container.m_gmBtn.onClick, ShowGM);
        }

        private void ShowGM(EventContext context)
        {
            Mvc.Open(GMMenuView.Name, null);
        }
    }
}
