/*
 * Shows one map's occupation details in a FairyGUI popup: who holds the map, two recorded occupier
 * teams, accumulated income, and buttons to fight, abandon, change the defending team and draw
 * rewards. OnOpen registers socket and Mvc listeners and requests map info. Each GetMapInfo
 * response is stored in data and rendered by UpdataView, which then calls UpdateView. While a
 * player holds the map, a one-second loop timer (OccupyCount) advances the occupation clock and
 * re-runs UpdateView at each output interval. A fight goes through the formation view into
 * GoOccupyNPC or GoOccupyPlayer; the FightResult response plays the battle, and isFightPlayer
 * picks which result callback runs.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using com.fentavan.mvc;
using Script.core.u3d.tick;
using XLua;
using game.tab;
using System.Linq;

namespace game
{
    public class MapDetailView : FairyBaseView<ui.Journey.UI_MapDetailView, object, object>
    {
        
        /// <summary>
        /// Full type name of this view, the same kind of key other views' Name fields are given to
        /// Mvc.Open with.
        /// </summary>
        public static readonly string Name = typeof(MapDetailView).FullName;
        /// <summary>
        /// 用于传参的类
        /// </summary>
        public class Arg
        {
            /// <summary>
            /// 0 means "use the player's current map" (see OnOpen).
            /// </summary>
            public int curMap;
            /// <summary>
            /// Invoked as the last step of OnClose.
            /// </summary>
            public Action OnCloseCallBack;
        }

        // view的传入参数
        private Arg arg;
        /// <summary>
        /// Latest GetMapInfo response; it stays null until the first response arrives, and the
        /// renderers, UpdateView and OccupyCount all read it.
        /// </summary>
        private GetMapInfoResponse data;
        /// <summary>
        /// Backing list for m_heroList: either built from the NPC army table or set to data.teamIds
        /// itself, depending on whether the map has an occupier.
        /// </summary>
        private List<OccupyHeroStruct> enemyHero = new List<OccupyHeroStruct>();
        
        /// <summary>
        /// Handle returned by UnityTick.timer.DoLoop; OnClose passes it to ClearTimer to stop
        /// OccupyCount.
        /// </summary>
        private int tick;
        /// <summary>
        /// Seconds the map has been held, clamped to the range 0..maxTime.
        /// </summary>
        private long occupyTime;
        /// <summary>
        /// Income cap in seconds, from the table's hours times 3600.
        /// </summary>
        private float maxTime;
        /// <summary>
        /// Seconds between automatic refreshes; 300 until UpdateView recomputes it from the output
        /// intervals.
        /// </summary>
        private int updateViewTime = 300;
        /// <summary>
        /// Set when occupation changed, so the next OnGetMapInfo copies the defending team's star,
        /// level and map onto the local hero models.
        /// </summary>
        private bool occupySuc;

        private int curMap;
        /// <summary>
        /// Level config captured in FightResult and read again by BattleResultCallback after the
        /// battle finishes.
        /// </summary>
        private LevelsFFHBean needGoCheckpointCfg;
        /// <summary>
        /// Set by GoOccupyPlayer so that FightResult chooses OccupyBattleResultCallback;
        /// FightResult clears it again.
        /// </summary>
        private bool isFightPlayer;

        public MapDetailView() : base()
        {
            this.resPath = "ui/Journey";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            // Binding must come before CreateInstance so the created view and the list items cast
            // in the renderers get the generated UI classes.
            ui.Journey.JourneyBinder.BindAll();

            InitContainer(ui.Journey.UI_MapDetailView.CreateInstance());

            showBgMaskCanClose(0.8f, 0, 0,750,1334);
            
            container.m_occupyInfo.m_recordBtn.onClick.Add(OnRecordBtnClick);
            container.m_occupyInfo.m_abandonBtn.onClick.Add(OnAbandonBtnClick);
            container.m_occupyInfo.m_fightBtn.onClick.Add(OnFightBtnClick);
            container.m_occupyInfo.m_changeUpBtn.onClick.Add(OpenBattleArrayView);
            container.m_occupyInfo.m_getAwardBtn.onClick.Add(OnClickAwardBtn);
            // The renderer is attached once here; UpdateView only sets numItems, which makes the
            // list call HeroRender per row.
            container.m_occupyInfo.m_heroList.itemRenderer = HeroRender;
        }

        /// <summary>
        /// 对于 ChallengeMapManageView 在 SendMapMsgManageView 新手指引
        /// </summary>
        object GetMapDetailViewBelong(object arg)
        {
            // Guide lookup: hands the button to the guide only while it is active in the
            // hierarchy, otherwise null.
            if (container.m_occupyInfo.m_recordBtn.displayObject.gameObject.activeInHierarchy)
            {
                return container.m_occupyInfo.m_recordBtn;
            }
            return null;
        }
        
        /// <summary>
        /// 对于 ChallengeMapManageView 在 SendMapMsgManageView 新手指引 占领
        /// </summary>
        object GetMapDetailViewOccupy(object arg)
        {
            // Same rule as the record-button lookup, for the fight button.
            if (container.m_occupyInfo.m_fightBtn.displayObject.gameObject.activeInHierarchy)
            {
                return container.m_occupyInfo.m_fightBtn;
            }
            return null;
        }
        
        public override void OnOpen(object param)
        {
            // Without an Arg the view closes at once; arg then stays unset, which the
            // null-conditional in OnClose allows for.
            if (param == null)
            {
                Close();
                return;
            }

            arg = (Arg) param;
            isFightPlayer = false;
            // This view also sends OccupyMap_Change itself (abandon, challenge win, player-fight
            // win), so those paths come back here and trigger a refetch with occupySuc set.
            OnMvc(NC.OccupyMap_Change, OnCloseWinPopup);
            netWebSocket.AddCmdListener(CmdConst.S_GetMapInfo, OnGetMapInfo);
            // Reward draws and defending-team changes only need a fresh GetMapInfo, so both
            // responses go straight to RequestData.
            netWebSocket.AddCmdListener(CmdConst.S_DrawBoxReward, RequestData);
            netWebSocket.AddCmdListener(CmdConst.S_ChangeDefTeam, RequestData);
            netWebSocket.AddCmdListener(CmdConst.S_AbandonOccupy, S_AbandonOccupy);
            netWebSocket.AddCmdListener(CmdConst.S_ChallengeJourney, ChallengeJourney);
            netWebSocket.AddCmdListener(CmdConst.S_FightResult, FightResult);
            // Hidden until the first response is drawn; UpdataView restores alpha to 1.
            container.alpha = 0;
            // Example: arg.curMap 0 opens the player's current map from playerInfoStruct.map; any
            // other value opens that map.
            curMap = arg.curMap == 0 ? DB.MainDB.playerInfoStruct.map : arg.curMap;
            DB.MainDB.selectMapId = curMap;
            occupySuc = false;
            // First fetch; everything visible is drawn only when OnGetMapInfo receives the reply.
            RequestData(null);
            // Guide hooks, looked up by these string keys and removed in OnClose.
            MessageManager.AddListenFunc("MapDetailViewBelong",GetMapDetailViewBelong);
            MessageManager.AddListenFunc("MapDetailViewOccupy",GetMapDetailViewOccupy);
        }

        private void RequestData(object data)
        {
            SocketRequests.GetMapInfo(curMap);
        }
       
        /// <summary>
        /// Handler for OccupyMap_Change: marks the occupation as changed so the response that
        /// follows updates the local heroes.
        /// </summary>
        private void OnCloseWinPopup(object data)
        {
            occupySuc = true;
                
            SocketRequests.GetMapInfo(curMap);
        }

        private void OnGetMapInfo(object data)
        {
            this.data = (GetMapInfoResponse) data;
            if (occupySuc)
            {
                // Only heroes found in the local hero DB are updated. Setting mapId to curMap is
                // what ForbidenHero later uses to keep them out of other maps' formations.
                foreach (OccupyHeroStruct vStruct in this.data.teamIds)
                {
                    NewHeroModel hero = DB.NewHeroDB.GetHero(vStruct.heroId);
                    if (hero != null)
                    {
                        hero.star = vStruct.star;
                        hero.level = vStruct.lv;
                        hero.mapId = curMap;
                    }
                }
                // Reset so the sync runs once per change, not on every refresh.
                occupySuc = false;
            }
            UpdataView();
        }

        public override void OnClose()
        {
            base.OnClose();

            // Mirrors the listeners added in OnOpen; each must be removed with the same handler it
            // was added with.
            netWebSocket.RemoveCmdListener(CmdConst.S_GetMapInfo, OnGetMapInfo);
            netWebSocket.RemoveCmdListener(CmdConst.S_DrawBoxReward, RequestData);
            netWebSocket.RemoveCmdListener(CmdConst.S_ChangeDefTeam, RequestData);
            netWebSocket.RemoveCmdListener(CmdConst.S_AbandonOccupy, S_AbandonOccupy);
            netWebSocket.RemoveCmdListener(CmdConst.S_ChallengeJourney, ChallengeJourney);
            netWebSocket.RemoveCmdListener(CmdConst.S_FightResult, FightResult);
            // Stops the OccupyCount loop started by UpdateView.
            UnityTick.timer.ClearTimer(tick);
            
            MessageManager.RemoveListenFunc("MapDetailViewBelong");
            MessageManager.RemoveListenFunc("MapDetailViewOccupy");
            
            arg?.OnCloseCallBack?.Invoke();
        }

        /// <summary>
        /// 刷新数据相关的一些UI
        /// </summary>
        void UpdataView()
        {
            container.alpha = 1;
            // When occupation is not open, the income button is hidden and the pass-info button is
            // moved into its position.
            if (DB.MainDB.IsOpenOccupy())
            {
                container.m_incomeBtn.visible = true;
            }
            else
            {
                container.m_incomeBtn.visible = false;
                Vector3 pos =container.m_incomeBtn.position;
                container.m_passInfoBtn.SetPosition(pos.x, pos.y, pos.z);
            }

            // The view's type/state controllers go to 1 when occupation is open for this map and
            // to 0 otherwise; the occupy panel's open controller takes the opposite index.
            if (DB.MainDB.IsOpenMapOccupy(curMap))
            {
                container.m_c_type.selectedIndex = 1;
                container.m_c_state.selectedIndex = 1;
                container.m_occupyInfo.m_c_open.selectedIndex = 0;
            }
            else
            {
                container.m_c_type.selectedIndex = 0;
                container.m_c_state.selectedIndex = 0;
                container.m_occupyInfo.m_c_open.selectedIndex = 1;
            }

            container.m_mapPassInfo.m_playerNameLabel1.text = data.firstOccupyName;
            container.m_mapPassInfo.m_battleValue1.text = data.firstOccupyFighting.ToString();
            container.m_mapPassInfo.m_heroList1.itemRenderer = FirstOccupyHeroListRender;
            // numItems is set even when the name is empty; the renderer then draws one row per
            // firstOccupyTeamIds entry.
            container.m_mapPassInfo.m_heroList1.numItems = data.firstOccupyTeamIds.Count;
            // An empty name means no recorded occupier: the icon and battle value are hidden and
            // the "none" label is shown.
            if (string.IsNullOrEmpty(data.firstOccupyName))
            {
                container.m_mapPassInfo.m_fIcon1.visible = false;
                container.m_mapPassInfo.m_battleValue1.visible = false;
                container.m_mapPassInfo.m_noneLabel1.visible = true;
            }
            else
            {
                container.m_mapPassInfo.m_fIcon1.visible = true;
                container.m_mapPassInfo.m_battleValue1.visible = true;
                container.m_mapPassInfo.m_noneLabel1.visible = false;
            }

            container.m_mapPassInfo.m_playerNameLabel2.text = data.mfOccupyName;
            container.m_mapPassInfo.m_battleValue2.text = data.mfFighting.ToString();
            container.m_mapPassInfo.m_heroList2.itemRenderer = MFHeroListRender;
            container.m_mapPassInfo.m_heroList2.numItems = data.mfTeamIds.Count;
            if (string.IsNullOrEmpty(data.mfOccupyName))
            {
                container.m_mapPassInfo.m_fIcon2.visible = false;
                container.m_mapPassInfo.m_battleValue2.visible = false;
                container.m_mapPassInfo.m_noneLabel2.visible = true;
            }
            else
            {
                container.m_mapPassInfo.m_fIcon2.visible = true;
                container.m_mapPassInfo.m_battleValue2.visible = true;
                container.m_mapPassInfo.m_noneLabel2.visible = false;
            }

            // Occupier state: 0 for nobody, 2 when occupyId matches the current player's id
            // (compared as strings), 1 for another player.
            if (data.occupyId == 0)
            {
                container.m_occupyInfo.m_c_state.selectedIndex = 0;
            }
            else if (string.Equals(data.occupyId.ToString(), DB.MainDB.playerInfoStruct.id))
            {
                container.m_occupyInfo.m_c_state.selectedIndex = 2;
                
            }
            else
            {
                container.m_occupyInfo.m_c_state.selectedIndex = 1;
            }

            // UpdataView draws the pass records and occupier state; UpdateView then draws the
            // income, the defending team and the cost.
            UpdateView();
        }

        // 根据cmd响应结果刷新关卡占领相关的一些UI（刷新时间显示、收益数量显示、阵容按钮状态、班组状态显示、是否展示领取按钮
        private void UpdateView()
        {
            ChallengeMapBean challengeMapData = TableManager.GetChallengeMapData(curMap);
            // Example: a table time of 8 hours gives maxTime 28800 seconds.
            maxTime = challengeMapData.time * 3600;
            // Timestamps are in milliseconds. Example: now minus startime of 125000 ms gives 125
            // s. A start time in the future clamps to 0, and holds longer than the cap stop at
            // maxTime.
            occupyTime = (long) Mathf.Clamp((TimeUtils.GetCurrentTimestamp() - data.startime) / 1000, 0, maxTime);
            container.m_occupyInfo.m_maxTime.text = $"(收益上限{challengeMapData.time}小时)";
            container.m_occupyInfo.m_award1Lable.text = $"产出间隔{challengeMapData.box1}分钟";
            container.m_occupyInfo.m_award2Lable.text = $"产出间隔{challengeMapData.box2}分钟";
            // reward1 must have at least one entry; reward2 may be null and is checked below.
            NewItemModel item0 = new NewItemModel().SetItemLocalData(challengeMapData.reward1[0].id,challengeMapData.reward1[0].num,"");
            UICommonUtils.SetRewardItem(container.m_occupyInfo.m_Award1,item0,true);
            if (challengeMapData.reward2 != null)
            {
                NewItemModel item1 = new NewItemModel().SetItemLocalData(challengeMapData.reward2[0].id,challengeMapData.reward2[0].num,"");
                UICommonUtils.SetRewardItem(container.m_occupyInfo.m_Award2,item1,true);
                // The refresh period is the shorter interval. Example: box1 10 and box2 30 give
                // 600 seconds.
                updateViewTime = Mathf.Min(challengeMapData.box1, challengeMapData.box2) * 60;
            }
            else
            {
                container.m_occupyInfo.m_award2Group.visible = false;
                updateViewTime = challengeMapData.box1 * 60;
            }
            // An empty occupier name means the NPC army defends. Its teamArray slots of 0 are
            // skipped, and every listed hero takes the army's monster_lv.
            if (string.IsNullOrEmpty(data.occupyName))
            {
                NpcArmyBean npcArmyBean = TableManager.GetNpcArmyData(TableManager.GetLevelsFFHData(curMap).armyId);
                enemyHero = new List<OccupyHeroStruct>();
                foreach (var i in npcArmyBean.teamArray)
                {
                    if (i != 0)
                    {
                        enemyHero.Add(new OccupyHeroStruct() { heroId = i, lv = npcArmyBean.monster_lv });
                    }
                }
                // In the NPC branch the occupy timer, income counts and award button are left as
                // they are and no loop timer is started.
                container.m_occupyInfo.m_heroList.numItems = enemyHero.Count;
                container.m_occupyInfo.m_playerNameLabel.text = "无";
                container.m_occupyInfo.m_battleValue.text = npcArmyBean.fightValue.ToString();
            }
            else
            {
                container.m_occupyInfo.m_playerNameLabel.text = data.occupyName;
                container.m_occupyInfo.m_battleValue.text = data.fighting.ToString();
                // enemyHero now refers to the response's own list, which OnFightBtnClick and
                // HeroRender then read.
                enemyHero = data.teamIds;
                container.m_occupyInfo.m_heroList.numItems = enemyHero.Count;
                container.m_occupyInfo.m_occupyTimeLabel.text = TimeUtils.GetDurTime(occupyTime * 1000).ToString("HH:mm:ss");

                // Completed output intervals, using integer division. Example: occupyTime 3700 s
                // is 61 minutes, so box1 30 gives 2. box1 is used as a divisor unguarded, while
                // box2 0 leaves count2 at 0.
                long count1 = occupyTime / 60 / challengeMapData.box1;
                long count2 = 0;
                if (challengeMapData.box2 != 0)
                {
                    count2 = occupyTime / 60 / challengeMapData.box2;    
                }

                // The award button is dimmed and untouchable until at least one output has
                // accrued.
                if (count1 <= 0 && count2 <= 0)
                {
                    container.m_occupyInfo.m_getAwardBtn.alpha = 0.5f;
                    container.m_occupyInfo.m_getAwardBtn.touchable = false;
                }
                else
                {
                    container.m_occupyInfo.m_getAwardBtn.alpha = 1f;
                    container.m_occupyInfo.m_getAwardBtn.touchable = true;
                }
                container.m_occupyInfo.m_amount1.text ="收益:" + count1.ToString();
                container.m_occupyInfo.m_amount2.text ="收益:" + count2.ToString();
                // Repeats every 1000 ms. OccupyCount can call UpdateView again, which reaches this
                // line once more with the current tick.
                tick = UnityTick.timer.DoLoop(1000, OccupyCount, tick);
            }
            
            WorldMapBean worldMapBean = TableManager.GetWorldMapData(curMap);
            // Only the first ticket is shown as the cost, while OnFightBtnClick checks every
            // ticket.
            XQItemBean xqItemBean = TableManager.GetXQItemData(worldMapBean.tickets[0].id);
            if (xqItemBean != null)
            {
                container.m_occupyInfo.m_costIcon.SetSprite("atlas_items", xqItemBean.icon);
                container.m_occupyInfo.m_costLabbel.text = "×" + worldMapBean.tickets[0].num.ToString();
            } 
        }

        /// <summary>
        /// 渲染地图详情数据 首位占领阵容
        /// </summary>
        private void FirstOccupyHeroListRender(int index, GObject item)
        {
            // The hero's name, icon, quality and job come from local table data by heroId. Star
            // and level come from the server struct, and the second m_lv assignment replaces the
            // model level.
            NewHeroModel newHeroModel = new NewHeroModel().SetHeroLocalData(data.firstOccupyTeamIds[index].heroId);
            var itemRender = item.Cast<ui.Journey.UI_OccupyHeroItem>();
            itemRender.m_heroName.text = newHeroModel.name;
            itemRender.m_lv.text = newHeroModel.level.ToString();
            SpriteExtends.SetSprite(itemRender.m_icon, "atlas_hero_fight_paint", newHeroModel.icon);
            newHeroModel.star = data.firstOccupyTeamIds[index].star;
            itemRender.m_lv.text = data.firstOccupyTeamIds[index].lv.ToString();
            // Stars are drawn with the raw quality. The frame below uses quality 3 when the raw
            // quality is 0, while the star list is hidden in that case.
            UICommonUtils.SetHeroStar(itemRender.m_starList, newHeroModel.quality, newHeroModel.star, newHeroModel.awakenLv);
            itemRender.m_starList.visible = newHeroModel.quality != 0;
            itemRender.m_jobIcon.url = UICommonUtils.GetNewJobIconUrl(newHeroModel.jobTid, newHeroModel.campTid);
            newHeroModel.quality = (newHeroModel.quality == 0) ? 3 : newHeroModel.quality;
            SpriteExtends.SetSprite(itemRender.m_frame, "atlas_fight", "color" + newHeroModel.quality);
        }

        /// <summary>
        /// Same row layout as FirstOccupyHeroListRender, reading data.mfTeamIds.
        /// </summary>
        private void MFHeroListRender(int index, GObject item)
        {
            NewHeroModel newHeroModel = new NewHeroModel().SetHeroLocalData(data.mfTeamIds[index].heroId);
            var itemRender = item.Cast<ui.Journey.UI_OccupyHeroItem>();
            itemRender.m_heroName.text = newHeroModel.name;
            itemRender.m_lv.text = newHeroModel.level.ToString();
            SpriteExtends.SetSprite(itemRender.m_icon, "atlas_hero_fight_paint", newHeroModel.icon);
            newHeroModel.star = data.mfTeamIds[index].star;
            itemRender.m_lv.text = data.mfTeamIds[index].lv.ToString();
            UICommonUtils.SetHeroStar(itemRender.m_starList, newHeroModel.quality, newHeroModel.star, newHeroModel.awakenLv);
            itemRender.m_starList.visible = newHeroModel.quality != 0;
            itemRender.m_jobIcon.url = UICommonUtils.GetNewJobIconUrl(newHeroModel.jobTid, newHeroModel.campTid);
            newHeroModel.quality = (newHeroModel.quality == 0) ? 3 : newHeroModel.quality;
            SpriteExtends.SetSprite(itemRender.m_frame, "atlas_fight", "color" + newHeroModel.quality);
        }

        /// <summary>
        /// Same row layout, reading enemyHero; NPC rows have the default star and monster_lv as
        /// level.
        /// </summary>
        private void HeroRender(int index, GObject item)
        {
            NewHeroModel newHeroModel = new NewHeroModel().SetHeroLocalData(enemyHero[index].heroId);
            var itemRender = item.Cast<ui.Journey.UI_OccupyHeroItem>();
            itemRender.m_heroName.text = newHeroModel.name;
            itemRender.m_lv.text = newHeroModel.level.ToString();
            SpriteExtends.SetSprite(itemRender.m_icon, "atlas_hero_fight_paint", newHeroModel.icon);
            newHeroModel.star = enemyHero[index].star;
            itemRender.m_lv.text = enemyHero[index].lv.ToString();
            UICommonUtils.SetHeroStar(itemRender.m_starList, newHeroModel.quality, newHeroModel.star, newHeroModel.awakenLv);
            itemRender.m_starList.visible = newHeroModel.quality != 0;
            itemRender.m_jobIcon.url = UICommonUtils.GetNewJobIconUrl(newHeroModel.jobTid, newHeroModel.campTid);
            newHeroModel.quality = (newHeroModel.quality == 0) ? 3 : newHeroModel.quality;
            SpriteExtends.SetSprite(itemRender.m_frame, "atlas_fight", "color" + newHeroModel.quality);
        }

        /// <summary>
        /// Switches the panels: shows the occupy panel and hides the pass-info panel.
        /// </summary>
        private void OnIncomeBtnClick(EventContext context)
        {
            container.m_occupyInfo.visible = true;
            container.m_mapPassInfo.visible = false;
        }
        
        /// <summary>
        /// Switches the panels the other way: hides the occupy panel and shows the pass-info panel.
        /// </summary>
        private void OnPassInfoBtnClick(EventContext context)
        {
            container.m_occupyInfo.visible = false;
            container.m_mapPassInfo.visible = true;
        }
        
        private void OnRecordBtnClick(EventContext context)
        {
            Mvc.Open(MapAttributionRecordView.Name, null);
        }
        
        private void OnAbandonBtnClick(EventContext context)
        {
            // Only the map id is passed; the abandon itself comes back through the S_AbandonOccupy
            // listener.
            Mvc.Open(MapAbandonView.Name,new MapAbandonView.Arg()
            {
                curMap = curMap
            });
        }

        /// <summary>
        /// Sends the analytics event first, then checks tickets. If any ticket is short, a popup
        /// shows that item's name with "不足" and no formation opens.
        /// </summary>
        private void OnFightBtnClick(EventContext context)
        {
            AnalysisManager.instance.Send("YZ_DTXQ_TZ");
            List<WorldMapTicketsBean> tickets = TableManager.GetWorldMapData(curMap).tickets;
            foreach (WorldMapTicketsBean item in tickets)
            {
                XQItemBean itemData = TableManager.GetXQItemData(item.id);
                if (item.num > DB.ItemDB.GetCountByTid(item.id))
                {
                    Mvc.Open(MessagePopupView.Name, itemData.name + "不足");
                    return;
                }
            }
            
            // An NPC defender fights through GoOccupyNPC and a player defender through
            // GoOccupyPlayer. Both exclude heroes stationed elsewhere via ForbidenHero.
            if (string.IsNullOrEmpty(data.occupyName))
            {
                NpcArmyBean npcArmyBean = TableManager.GetNpcArmyData(TableManager.GetLevelsFFHData(curMap).armyId);
                List<int> lvs = new List<int>();
                // Levels come from enemyHero, which UpdateView filled from the same army's
                // non-zero slots.
                enemyHero.ForEach(x => lvs.Add(x.lv));
                FormationView.Open(BattleArrayView.Name, new FormationArg()
                {
                    goFightEvent = GoOccupyNPC,
                    enemyArray = DB.BattleArrayDB.GetEnemyArrayData(npcArmyBean.teamArray.ToArray()
                        , enemyLv: lvs.ToArray()),
                    type = (int) ClashBattle.Mode.OCCUPY_MODE,
                    enemyFightPower = npcArmyBean.fightValue.ToString(),
                    title = "常用布阵",
                    mode = (int) FormationArg.BtnMode.BATTLE_MODE,
                    battleBtnText = "开战",
                    uselessHeroes = ForbidenHero(),
                    tip = "驻守中",
                    heros = new List<string>()
                });
            }
            else
            {
                // Ids and levels are collected in the same order, so index i of both arrays
                // describes the same enemy hero.
                List<int> enemyHeroIds = new List<int>();
                data.teamIds.ForEach(x => enemyHeroIds.Add(x.heroId));
                List<int> lvs = new List<int>();
                data.teamIds.ForEach(x => lvs.Add(x.lv));
                FormationView.Open(BattleArrayView.Name, new FormationArg()
                {
                    goFightEvent = GoOccupyPlayer,
                    enemyArray = DB.BattleArrayDB.GetEnemyArrayData(enemyHeroIds.ToArray()
                        ,enemyLv:lvs.ToArray()),
                    type = (int) ClashBattle.Mode.OCCUPY_MODE,
                    enemyFightPower = data.fighting.ToString(),
                    title = "常用布阵",
                    mode = (int) FormationArg.BtnMode.BATTLE_MODE,
                    battleBtnText = "开战",
                    uselessHeroes = ForbidenHero(),
                    tip = "驻守中",
                    heros = new List<string>()
                });
            }
        }

        /// <summary>
        /// 禁用英雄
        /// </summary>
        HashSet<string> ForbidenHero()
        {
            // A hero is forbidden only when stationed on another map. mapId 0 (free) and mapId
            // equal to curMap (this map's defenders) both stay usable.
            HashSet<string> hs = new HashSet<string>();
        
            foreach (var hero in DB.NewHeroDB.GetHeroList())
            {
                if (hero.mapId != 0 && hero.mapId != curMap)
                {
                    hs.Add(hero.uid);   
                }
            }

            return hs;
        }
        
        private void OnClickAwardBtn()
        {
            // The S_DrawBoxReward response triggers RequestData, which refreshes the counts.
            SocketRequests.DrawBoxReward(curMap);
        }

        private void OccupyCount()
        {
            // Once the cap is reached the loop keeps firing but does nothing.
            if (occupyTime >= maxTime)
            {
                return;
            }
            occupyTime = (long) Mathf.Clamp((TimeUtils.GetCurrentTimestamp() - data.startime) / 1000, 0, maxTime);
            container.m_occupyInfo.m_occupyTimeLabel.text = TimeUtils.GetDurTime(occupyTime*1000).ToString("HH:mm:ss");
            // A full refresh runs when the elapsed seconds hit a multiple of the interval.
            // Example: with updateViewTime 600 it runs at 600, 1200 and so on, which also
            // recomputes the income counts.
            if (occupyTime % updateViewTime == 0 && occupyTime > 0)
            {
                UpdateView();
            }
        }
        
        // 打开布阵界面
        private void OpenBattleArrayView(EventContext context)
        {
            List<string> heros = new List<string>();
            // Each defending hero is looked up in the local hero DB to get its uid for
            // preselection in the save-mode formation, which has no enemies.
            data.teamIds.ForEach(x => heros.Add(DB.NewHeroDB.GetHero(x.heroId).uid));
            FormationView.Open( BattleArrayView.Name,new FormationArg()
            {
                goFightEvent = null,
                type = (int) ClashBattle.Mode.OCCUPY_MODE,
                enemyArray = Array.Empty<EnemyData>(),
                title = "驻扎布阵",
                mode = (int) FormationArg.BtnMode.SAVE_MODE,
                battleBtnText = "保存",
                uselessHeroes = ForbidenHero(),
                tip = "驻守中",
                heros = heros
            });
        }

        // 放弃驻守
        private void S_AbandonOccupy(object data)
        {
            // OccupyMap_Change comes back to this view's OnCloseWinPopup. The mapId reset below
            // uses this.data.teamIds, which still holds the team from before the abandon until the
            // refetched response replaces data.
            Mvc.Send(NC.OccupyMap_Change, null);
            foreach (OccupyHeroStruct vStruct in this.data.teamIds)
            {
                NewHeroModel hero = DB.NewHeroDB.GetHero(vStruct.heroId);
                hero.mapId = 0;
            }
            RequestData(null);
            // Keeps the player's occupied-map count in step, then notifies rank listeners.
            DB.MainDB.occupyMapNum--;
            Mvc.Send(NC.UpdateOccupyRank,null);
        }
        
        // 挑战驻守 关卡
        private void ChallengeJourney(object data)
        {
            ChallengeJourneyResponse battleResultOld = (ChallengeJourneyResponse) data;
            // A result of 2 is treated as a win here and in both battle callbacks.
            if (battleResultOld.result == 2)
            {
                // Flags the next map info to sync hero models; the OccupyMap_Change below triggers
                // that refetch.
                occupySuc = true;
                FightResultWinView.Open(JourneyWinPopupView.Name,new FightResultWinView.Arg(battleResultOld));
                DB.MainDB.isNoPassLastCheckpoint = false;
                Mvc.Send(NC.OccupyMap_Change, null);
            }
            else
            {
                FightResultFailView.Open(JourneyLosePopupView.Name,new FightResultFailView.Arg());
            }
        }
        
        /// <summary>
        /// Returns journeyInfo.minutiaId, or 1001 when it is 0.
        /// </summary>
        private int GetCurLv()
        {
            if (DB.MainDB.journeyInfo.minutiaId == 0)
            {
                return 1001;
            }
            else
            {
                return DB.MainDB.journeyInfo.minutiaId;
            }
        }
        
        private void GoOccupyNPC()
        {
            //首先执行记录守卫队伍操作
            SocketRequests.FightResult(curMap, (int) EnumBattleReportType.JourneyOccupyReport, 0);
        }

        private void GoOccupyPlayer()
        {
            // Must be set before the request so that FightResult picks OccupyBattleResultCallback
            // for this battle.
            isFightPlayer = true;
            SocketRequests.OccupyFightResult(curMap);
        }
        
        private void FightResult(object data)
        {
            // While AutoExpeditionGM is running, fight results are ignored here.
            if (AutoExpeditionGM.isExecute)
            {
                return;
            }

            FightResultResponse response = (FightResultResponse) data;
            
            // Only journey occupation reports are handled; other report types fall through
            // untouched.
            if (response.fightResult.type == (int) EnumBattleReportType.JourneyOccupyReport)
            {
                //当前关卡信息
                needGoCheckpointCfg = TableManager.GetLevelsFFHData(curMap);
                if (needGoCheckpointCfg == null)
                {
                    return;
                }

                //战斗结果处理
                var type = 0;
                // starType 1 for levels of type 2, otherwise 0.
                if (needGoCheckpointCfg != null && needGoCheckpointCfg.type ==2)
                {
                    type = 1;
                }

                // 战斗初始化参数
                FightResultHandler.Arg arg = new FightResultHandler.Arg
                {
                    bgPath = "map/" + needGoCheckpointCfg.bg,
                    sceneId = curMap,
                    battleData = response,
                    title = needGoCheckpointCfg.checkPointName,
                    starType = type,
                    canQuit = false,
                };

                // Chooses the callback and clears the player flag, so a later NPC fight uses
                // BattleResultCallback again.
                if (!isFightPlayer)
                {
                    arg.battleResultCallback = BattleResultCallback;
                }
                else
                {
                    arg.battleResultCallback = OccupyBattleResultCallback;
                    isFightPlayer = false;
                }

                FightResultHandler.Play(arg);
            }
        }
        
        private void BattleResultCallback(int result)
        {
            // Reports the NPC battle outcome. The S_ChallengeJourney response then shows the win
            // or lose popup through ChallengeJourney, and a win (2) also increases the
            // occupied-map count.
            SocketRequests.ChallengeJourney(TableManager.GetLevelsFFHData(needGoCheckpointCfg.id).chapterId,needGoCheckpointCfg.id, result);
            if (result == 2)
            {
                DB.MainDB.occupyMapNum++;
                Mvc.Send(NC.UpdateOccupyRank,null);
            }
        }
        
        private void OccupyBattleResultCallback(int result)
        {
            // Player fights open the result popup directly rather than through ChallengeJourney.
            // On a win, OccupyMap_Change refetches map info with occupySuc set.
            if (result == 2)
            {
                FightResultWinView.Open(JourneyWinPopupView.Name,new FightResultWinView.Arg());
                Mvc.Send(NC.OccupyMap_Change, null);
                DB.MainDB.occupyMapNum++;
                Mvc.Send(NC.UpdateOccupyRank,null);
            }
            else
            {
                GameLog.WenDebug("打开失败界面");
                FightResultFailView.Open(JourneyLosePopupView.Name,new FightResultFailView.Arg());
            }
        }
        
        /// <summary>
        /// 请求占领排行
        /// </summary>
        void RequestOccupyRank()
        {
            // Sends the occupation-rank request.
            SocketRequests.GetOccupyRank();
        }
    }
}
