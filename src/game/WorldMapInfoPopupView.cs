/*
 * Shows the same map info popup, but for the map the player currently stands on. The map is looked
 * up by the player's map id in the world-map table, and the open parameter is ignored.
 */
using com.fentavan.mvc;
using FairyGUI;
using game;
using game.fairy;
using game.tab;
using game.ui.WorldMapInfoPopup;

namespace game {
    public class WorldMapInfoPopupView : FairyBaseView<UI_WorldMapInfoPopupView, object, object> {
        #region Binder

        public static readonly string Name = typeof(WorldMapInfoPopupView).FullName;

        #endregion
   
        public WorldMapInfoPopupView() {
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


            WorldMapBean mapCfg = TableManager.GetWorldMapData(DB.MainDB.playerInfoStruct.map);
            // If the current map id has no table entry, all three fields show question marks and
            // the popup stays open.
            if (mapCfg == null) {
                container.m_content.SetVar("mapName", "???").SetVar("levelTip", "???").SetVar("itemContent", "???").FlushVars();
                return;
            }
 
            // 场景描述
            string outcome = mapCfg.MapTip;
            // Missing tips fall back to the placeholder text, so each field still shows something.
            if (outcome == null) {
                outcome = "无";
            }
            // 描述
            string defaults = mapCfg.levelTip;
            if (defaults == null) {
                defaults = "无";
            }
            container.m_content.SetVar("mapName", mapCfg.name).SetVar("levelTip", defaults).SetVar("itemContent", outcome).FlushVars();
        }



        private void OnCloseBtn(EventContext context) {
            Close();
        }
    }
}
