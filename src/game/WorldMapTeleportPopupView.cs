/*
 * Two popups share the WorldMapTeleportPopup component. WorldMapTeleportPopupView describes a map
 * from its Arg and offers travel or a boss challenge. For travel it either hands the map id to the
 * Arg callback, or checks adjacency, the remaining teleport count and GetGoMapError itself before
 * sending Go_World_Map. WorldMapTeleportTipPopupView switches the component to its no-count state,
 * with leave and upgrade buttons.
 */
using System;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.WorldMapTeleportPopup;
using Script.game.constant;
namespace game {
    public class WorldMapTeleportPopupView : FairyBaseView<UI_WorldMapTeleportPopupView, object, object> {
        #region Binder

        public static readonly string Name = typeof(WorldMapTeleportPopupView).FullName;

        /// <summary>
        /// Open parameter: cfg is the target map. A non-null callback takes over travel from GoMap
        /// and receives the map id after the popup closes.
        /// </summary>
        public class Arg {
            public WorldMapBean cfg;
            public Action<int> callback;
        }
        #endregion
        private Arg arg;
        public WorldMapTeleportPopupView() {
            resPath = "ui/WorldMapTeleportPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init() {
            WorldMapTeleportPopupBinder.BindAll();
            InitContainer(UI_WorldMapTeleportPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        // 挑战boss
        private void OnClickChallengeBossBtn(EventContext context) {
            // A teleport to a non-adjacent map needs a free teleport left. The adjacency result is
            // kept so the request below can report which kind of move it was.
            if (arg.cfg == null) return;
            bool isAdjacent = DB.MapDB.IsAdjacent(arg.cfg.id);

            if (!isAdjacent) {
                int count = DB.MainDB.GetRestTeleportCount();
                if (count == 0) {
                    Mvc.Open(MessagePopupView.Name, "今日免费传送次数已用完。");
                    return;
                }
            }
            if (!DB.MainDB.CanChallengeBoss(arg.cfg.id)) {
                Mvc.Open(MessagePopupView.Name, "该地图首领还不能挑战。");
                return;
            }
            string err = DB.MainDB.GetGoMapError(arg.cfg.id);
            if (err != null) {
                Mvc.Open(MessagePopupView.Name, err);
                return;
            }
            Close();
            // The popup closes first. The move is then reported with 0 for an adjacent map and 1
            // for a teleport, followed by the fight request for the same map.
            SocketRequests.WorldMapUpdate(arg.cfg.id, isAdjacent ? 0 : 1);
            SocketRequests.FightResult(arg.cfg.id, 0, 0);

        }


        public override void OnOpen(object param) {           
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_confirmBtn.onClick, GoMap);
            OnClick(container.m_challengeBossBtn.onClick, OnClickChallengeBossBtn);


            // The parameter must be a non-null Arg. With a null cfg the buttons stay wired but no
            // text is filled.
            arg = (Arg) param;
            if (arg.cfg == null) {
                return;
            }

            // Controller state 1 shows the challenge option only when the boss can be fought and
            // the map is open; otherwise the state is 0.
            container.m_canChallengeBoss.selectedIndex = (DB.MainDB.CanChallengeBoss(arg.cfg.id)&& DB.MainDB.IsOpenMap(arg.cfg.id)) ? 1 : 0;
            container.m_title.text = arg.cfg.name;
            // Type 1 gets fixed main-city text and type 2 gets field text. For any other type, the
            // type and content texts keep whatever was set before.
            if (arg.cfg.type == 1) {
                container.m_type.text = "主城";
                container.m_content.text = "功能建筑: 铁匠铺、祈愿、熔炉、拍卖行、科技、试练塔";
            } else if (arg.cfg.type == 2) {
                // npc战力
                int teamsFightPower = 0;
                NpcArmyBean armycfg = TableManager.GetNpcArmyData(arg.cfg.BOSS_id);
                // Recommended power is the sum of monster power over each non-zero entry in the
                // boss army's team. For a team of 5, 0, 7, only monsters 5 and 7 are counted.
                for (int j = 0; j < armycfg.teamArray.Count; j++) {
                    int heroOrMonsterID = armycfg.teamArray[j];
                    if (heroOrMonsterID != 0) {
                        teamsFightPower += DB.HeroDB.GetMonsterFightPower(heroOrMonsterID);
                    }
                }

                
                if (!DB.MainDB.IsOpenMap(arg.cfg.id)) {
                    // A map that is not yet open appends its opening requirement in red after the
                    // type label.
                    container.m_type.text = "野外[color=#BA2D2B]（"+ arg.cfg.openTip + "）[/color]";
                } else {
                    container.m_type.text = "野外";
                }
                container.m_content.text = string.Format("怪物等级: {0}\n野外掉落: {1}\n首领信息: {2} (推荐战斗力{3})"
                    , arg.cfg.levelTip, arg.cfg.MapTip, armycfg.name, teamsFightPower);
            }

            container.m_teleportTip.SetVar("restCount", DB.MainDB.GetRestTeleportCount().ToString()).FlushVars();
        }

        private void OnClickCloseBtn(EventContext context) {
            Close();
        }

        // 去
        private void GoMap(EventContext context) {
            DotManager.PlayerDot(DotConst.Place_toBtn);

            // Choosing the map the player is already on only shows a message.
            if (arg.cfg.id == DB.MainDB.playerInfoStruct.map) {
                Mvc.Open(MessagePopupView.Name, "您已在该场景，无需传送。");
                return;
            }
            if (arg.cfg == null) return;
            // With a callback, none of the checks below run here. WorldMapView passes its own
            // GoMap, which repeats the error check and plays the travel bar.
            if (arg.callback != null) {
                Close();
                arg.callback(arg.cfg.id);
                return;
            }
            bool isAdjacent = DB.MapDB.IsAdjacent(arg.cfg.id);

            if (!isAdjacent) {
                int count = DB.MainDB.GetRestTeleportCount();
                if (count == 0) {
                    Mvc.Open(MessagePopupView.Name, "今日免费传送次数已用完。");
                    return;
                }
            }
            string err = DB.MainDB.GetGoMapError(arg.cfg.id);
            if (err != null) {
                Mvc.Open(MessagePopupView.Name, err);
                return;
            }

            // Both this popup and the world map close before the travel notification is sent. An
            // adjacent target is sent as a fast move.
            Close();
            Mvc.Close(WorldMapView.Name, false);
            Mvc.Send(NC.Go_World_Map, new JourneyView.GoMapArg() {
                callback = null,
                mapId = arg.cfg.id,
                isFast = isAdjacent,
            });
        }
    }

    /// <summary>
    /// Reuses the teleport popup component; WorldMapView opens it when no teleports remain. The
    /// leave and close buttons both just close it.
    /// </summary>
    public class WorldMapTeleportTipPopupView : FairyBaseView<UI_WorldMapTeleportPopupView, object, object> {
        #region Binder

        public static readonly string Name = typeof(WorldMapTeleportTipPopupView).FullName;

        #endregion
 
        public WorldMapTeleportTipPopupView() {
            resPath = "ui/WorldMapTeleportPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init() {
            WorldMapTeleportPopupBinder.BindAll();
            InitContainer(UI_WorldMapTeleportPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param) {
            base.OnOpen(param);

            // Controller state 1 switches the shared component to its no-count layout.
            container.m_noCount.selectedIndex = 1;
            container.m_title.text = "地图传送";
            OnClick(container.m_leaveBtn.onClick, OnClickLeaveBtn);
            OnClick(container.m_closeBtn.onClick, OnClickLeaveBtn);
            OnClick(container.m_upNobilityBtn.onClick, OnClickUpNobilityBtn);
        }

        private void OnClickUpNobilityBtn(EventContext context) {
            ViewControlUtils.OpenView(6, Name, null);
        }

        private void OnClickLeaveBtn(EventContext context) {
            Close();
        }
    }
}
