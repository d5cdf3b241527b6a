#if !USE_SOLROVO_U3D_LIB
using FairyGUI;
using game.constant;
using Script.core.u3d.tick;
using UnityEngine;
using game.tab;
using game.ui.WorldMap;
using game.ui.WorldMapTeleportPopup;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.fairy;
using game.protocol;
using Script.game.constant;

namespace game {
    public class WorldMapView : FairyBaseView<UI_WorldMapView, MapDB,object> {
        #region Binder

        public static readonly string Name = typeof(WorldMapView).FullName;

        #endregion

        private game.proto.EscortWorldInfoResponse escortInfo;
        public WorldMapView() {
            resPath = "ui/WorldMap";
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        private int type = 0;

        public override void Init() {
            WorldMapBinder.BindAll();
            InitContainer(UI_WorldMapView.CreateInstance());
        }

        int tickId = -1;
        int btnTick = -1;
        int escortTickId = -1;
        private int countDownTime;
        private long nextEventTime;
        private int nextEventId;
        private void OnClickMapItem(EventContext context) {
            GButton btn = FairyILRObject.Cast<GButton>(context.sender);
            int mapId = int.Parse(btn.data.ToString());
            WorldMapBean cfg = TableManager.GetWorldMapData(mapId);
            if (cfg == null) {
                Mvc.Open(MessagePopupView.Name,
                    string.Format("错误: {0}", mapId)
                );
                return;
            }
            FairyILRObject.Cast<GImage>(btn.GetChild("red")).visible = false;
            selfDB.ClearRedMap(mapId);
            if (cfg.id == 102) DotManager.PlayerDot(DotConst.worldmap_Linacre_forestBtn);
            else if (cfg.id == 103) DotManager.PlayerDot(DotConst.worldmap_Fort_forestBtn);
            else if (cfg.id == 104) DotManager.PlayerDot(DotConst.worldmap_three_valleyBtn);
            else if (cfg.id == 105) DotManager.PlayerDot(DotConst.worldmap_Fra_hillsBtn);
            else if (cfg.id == 106) DotManager.PlayerDot(DotConst.worldmap_Ski_hillsBtn);
            else if (cfg.id == 107) DotManager.PlayerDot(DotConst.worldmap_Bernanke_watersBtn);
            else if (cfg.id == 108) DotManager.PlayerDot(DotConst.worldmap_West_mountainBtn);
            else if (cfg.id == 109) DotManager.PlayerDot(DotConst.worldmap_hk_watersBtn);
            else if (cfg.id == 111) DotManager.PlayerDot(DotConst.worldmap_Sirenum_desertBtn);
            else if (cfg.id == 112) DotManager.PlayerDot(DotConst.worldmap_hereby_mountainsBtn);
            else if (cfg.id == 113) DotManager.PlayerDot(DotConst.worldmap_Victoria_StraitBtn);
            else if (cfg.id == 114) DotManager.PlayerDot(DotConst.worldmap_Puya_desertBtn);
            else if (cfg.id == 115) DotManager.PlayerDot(DotConst.worldmap_Jos_portBtn);
            else if (cfg.id == 116) DotManager.PlayerDot(DotConst.worldmap_Vaia_mountainsBtn);
            else if (cfg.id == 117) DotManager.PlayerDot(DotConst.worldmap_Samalga_PassBtn);
            else if (cfg.id == 118) DotManager.PlayerDot(DotConst.worldmap_urmak_gorgeBtn);
            else if (cfg.id == 119) DotManager.PlayerDot(DotConst.worldmap_MALA_highlandBtn);
            else if (cfg.id == 120) DotManager.PlayerDot(DotConst.worldmap_Jaora_highlandBtn);
            else if (cfg.id == 122) DotManager.PlayerDot(DotConst.worldmap_Gamma_mountainsBtn);
            else if (cfg.id == 123) DotManager.PlayerDot(DotConst.worldmap_Penn_hillsBtn);
            else if (cfg.id == 124) DotManager.PlayerDot(DotConst.worldmap_Nauru_lakesBtn);
            else if (cfg.id == 125) DotManager.PlayerDot(DotConst.worldmap_Saffo_desertBtn);
            else if (cfg.id == 126) DotManager.PlayerDot(DotConst.worldmap_lotus_lakeBtn);
            else if (cfg.id == 127) DotManager.PlayerDot(DotConst.worldmap_Silkma_peakBtn);
            else if (cfg.id == 128) DotManager.PlayerDot(DotConst.worldmap_GUAM_straitBtn);
            if (container.m_isEscortGoods.selectedIndex == 1) {
                return;
            }

            if (!DB.MapDB.IsAdjacent(mapId)) {
                int count = DB.MainDB.GetRestTeleportCount();
                if (count <= 0) {
                    Mvc.Open(WorldMapTeleportTipPopupView.Name, null);
                    return;
                }
            }
            Mvc.Open(WorldMapTeleportPopupView.Name, new WorldMapTeleportPopupView.Arg() {
                cfg = cfg,
                callback = GoMap,
            });


        }
        private void GoMap(int tid) {
            string err = DB.MainDB.GetGoMapError(tid);
            if (err != null) {
                Mvc.Open(MessagePopupView.Name, err);
                return;
            }

            container.m_isGoing.selectedIndex = 1;

            container.m_goingBar.TweenValue(100, 1.5f)
                .SetUserData(tid)
                .OnComplete(FinishGoMap);
        }
        private void FinishGoMap(GTweener tweener) {
            int tid = (int)tweener.userData;
            string err = DB.MainDB.GetGoMapError(tid);
            if (err != null) {
                Mvc.Open(MessagePopupView.Name, err);
                return;
            }
            Close();
            bool isAdjacent = DB.MapDB.IsAdjacent(tid);
            SocketRequests.WorldMapUpdate(tid,isAdjacent? 0:1);
            Mvc.Open(JourneyView.Name);
        }

        private string openView;
        private int tick;
        public override void OnOpen(object param) {
            Mvc.Close(EscortView.Name, false);
            openView = param as string;

            onCmd(CmdConst.S_WorldBossList, WorldBossList);
            onCmd(CmdConst.S_WorldMapUpdate, WorldMapUpdate);
            onCmd(CmdConst.S_PushBossTime, WorldMapUpdate);


            container.m_isGoing.selectedIndex = 0;
            if (DB.MainDB.playerInfoStruct.map == 102) {
                container.m_map.scrollPane.SetPosX(141, false);
            }
            container.m_worldMapBtn.title = "地图传送";
            container.m_EscortGoodsBtn.title = "物资护送";

            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_EscortGoodsBtn.onClick, OnClickEscortGoodsBtn);

            container.m_tip.SetVar("count", DB.MainDB.GetRestTeleportCount().ToString()).FlushVars();
            for (int i = 0; i != DB.MainDB.MainIconList.Count;++i) {
                int end = DB.MainDB.MainIconList[i].id;
            }
            container.m_EscortGoodsBtn.visible = false;

            SocketRequests.WorldBossList();
        }



        public override void OnClose() {
            UnityTick.timer.ClearTimer(tick);
        }


        private void WorldBossList(object data) {
            RefreshBoss();
            tick = UnityTick.timer.DoLoop(1000,RefreshBoss,tick);
        }

        private void RefreshBoss() {
            GameLog.LiInfo("ddddddddddddddd");
        }

        private void OnClickNarrowBtn(EventContext context) {
            SetMapScale(0.5f);
        }

        private void OnClickEnlargeBtn(EventContext context) {
            SetMapScale(2f);
        }

        private void SetMapScale(float scale) {
        }

        private float LimitScale(float value) {
            if (value > 3f) {
                return 3f;
            }
            if (value < 1f) {
                return 1f;
            }
            return value;
        }


        private void OnMainCityBtn(EventContext context) {
            DotManager.PlayerDot(DotConst.worldmap_cityBtn);

            if (openView == WorldView.Name)
                return;

            container.m_isGoing.selectedIndex = 1;
            container.m_goingBar.TweenValue(100, 1.5f)
                .OnComplete(FinishGoMainCity);
        }

        private void FinishGoMainCity() {
            container.m_isGoing.selectedIndex = 0;
            Mvc.Open(WorldView.Name);
            Close();
        }


        //物资护送
        private void OnClickEscortGoodsBtn(EventContext context) {
            Close();
            Mvc.Open(EscortView.Name);
        }
        private void WorldMapUpdate(object data = null) {
            container.m_tip.SetVar("count", DB.MainDB.GetRestTeleportCount().ToString()).FlushVars();
        }


        private void OnClickCloseBtn(EventContext context) {
            Close();
        }
    }
}
#endif
