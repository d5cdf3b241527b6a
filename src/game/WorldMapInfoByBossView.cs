/*
 * Shows a popup describing one world map whose WorldMapBean arrives as the open parameter. It
 * fills the map's name, level tip and scene description into template variables of the content
 * text. Init binds and builds the shared WorldMapInfoPopup component. OnOpen wires both close
 * buttons before checking the parameter, and it closes the popup when it is opened without one.
 */
using com.fentavan.mvc;
using FairyGUI;
using game;
using game.fairy;
using game.tab;
using game.ui.WorldMapInfoPopup;

namespace game {
    public class WorldMapInfoByBossView : FairyBaseView<UI_WorldMapInfoPopupView, object, object> {
        #region Binder

        public static readonly string Name = typeof(WorldMapInfoByBossView).FullName;

        #endregion

        public WorldMapInfoByBossView() {
            resPath = "ui/WorldMapInfoPopup";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init() {
            WorldMapInfoPopupBinder.BindAll();
            InitContainer(UI_WorldMapInfoPopupView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param) {
            OnClick(container.m_closeBtn.onClick, OnCloseBtn);
            OnClick(container.m_closeBtn2.onClick, OnCloseBtn);


            if (param == null) {
                Close();
                return;
            }
            // A non-null parameter of any other type throws here, so callers must pass a
            // WorldMapBean.
            WorldMapBean mapCfg = (WorldMapBean)param;
            if (mapCfg == null) {
                container.m_content.SetVar("mapName", "???").SetVar("levelTip", "???").SetVar("itemContent", "???").FlushVars();
                return;
            }

            // 场景描述
            string outcome = mapCfg.MapTip;
            if (outcome == null) {
                outcome = "无";
            }
            // 描述
            string defaults = mapCfg.levelTip;
            if (defaults == null) {
                defaults = "无";
            }
            // The fields cross over: levelTip gets the bean's levelTip, while itemContent gets
            // MapTip. FlushVars then applies all three variables at once.
            container.m_content.SetVar("mapName", mapCfg.name).SetVar("levelTip", defaults).SetVar("itemContent", outcome).FlushVars();
        }



        private void OnCloseBtn(EventContext context) {
            Close();
        }
    }
}
