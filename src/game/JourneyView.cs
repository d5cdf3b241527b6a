using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using game.component;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Journey;
using game.common;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;

/// <summary>
/// 主界面（冒险界面）
/// </summary>
namespace game
{
    public class JourneyView : FairyBaseView<UI_JourneyView, MainDB, MainModule>
    {
        public static readonly String Name = typeof(JourneyView).FullName;
        private MessageBoxManager messageBoxManager;
        private FightResultResponse fightResult = null;    //战斗结果
        private LevelsFFHBean needGoCheckpointCfg = null;    //需要进入关卡配置表
        private Int32 needGoCheckpointTid = 0;
        private Int32 tick;
        private OnHookBean[] hookCfgs = null;

        /// <summary>
        /// 关卡信息参数类
        /// </summary>
        public class GoMapArg
        {
            public int mapId;
            public bool isFast;
            public Action<int> callback;
        }

        public JourneyView()
        {
            this.resPath = "ui/Journey";
            this.isCloseDestroy = false;
            this.lv = MvcConst.View_Lv_1;
            this.layer = MvcConst.Main_Layer;
        }

        public class Args
        {
            public int id;
            public int state;
        }

        private int selectMinutiaId;
        private Dictionary<int, List<int>> rewordList = new Dictionary<int, List<int>>();   //奖励关卡列表
        private List<Args> awardList = new List<Args>();
        private List<int> keys = new List<int>();
        private GameObject fightIcon;
        private List<GButton> levelBtnList = new List<GButton>();
        private bool isFightPlayer;
        private int[] lvTypeCfg = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 };

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_JourneyView.CreateInstance());
            hookCfgs = TableManagerExt.GetOnHookTable().Values.ToArray();
            messageBoxManager = new MessageBoxManager(container.m_messageBox, this.netWebSocket);
            messageBoxManager.Init();
            container.m_bossBtn.onClick.Add(OnClickBossBtn);
            container.m_hangBoxBtn.onClick.Add(OnClickHangBoxBtn);
            container.m_arraySettingBtn.onClick.Add(OnClickArraySettingBtn);
            container.m_checkpointInfoBtn.onClick.Add(OnClickCheckpointInfoBtn);
            container.m_taskBtn.onClick.Add(OnClickTaskBtn);
            container.m_achieveBtn.onClick.Add(OnClickAchieveBtn);
            container.m_growUpBtn.onClick.Add(OnClickGrowUpBtn);
            container.m_forceBtn.onClick.Add(OnClickForceBtn);
            container.m_checkpointRewardBtn.onClick.Add(OpenJourneyRwardView);
            container.m_fastChallengeBtn.onClick.Add(FastChallengeBtn);
            container.m_miniGameBtn.onClick.Add(OnClickMiniGameBtn);
            container.m_mapBtn.onClick.Add(OnClickMapBtn);
            OnMvc(NC.CheckPoint_Pass, CheckPoint_Pass);
            container.onClick.Add(OnClicko);
            container.m_mapAwardBar.onClick.Add(OnClickAwardProcessBar);
            container.m_award1.onClick.Add(OnClickAwardBox);
            container.m_award2.onClick.Add(OnClickAwardBox);
            container.m_award3.onClick.Add(OnClickAwardBox);
            container.m_Levels.m_mapDetailBtn.onClick.Add(OnClickMapDetailBtn);
            container.m_Levels.m_woodenSign.onClick.Add(OnClickMapDetailBtn);
            container.m_permitBtn.onClick.Add(OnClickPermitBtn);

            for (Int32 i = 0; i < container.m_Levels.numChildren; i++)
            {
                GButton levelBtn = container.m_Levels.GetChildAt(i).Cast<GButton>();
                if (levelBtn != null && levelBtn.data != null)
                {
                    levelBtn.visible = false;
                    levelBtnList.Add(levelBtn);
                    levelBtn.onClick.Add(OnClickMapItem);
                }
            }
            container.m_leftArrowBtn.onClick.Add(OnClickPreMap);
            container.m_rightArrowBtn.onClick.Add(OnClickNextMap);

            RefreshTime();
            this.tick = UnityTick.timer.DoLoop(1000, RefreshTime,tick);


            //实例化奖励关卡
            Dictionary<int, ThroughRewardBean> rewardCfg = TableManager.GetTable<ThroughRewardBean>("ThroughReward");
            keys = rewardCfg.Keys.ToList();
            foreach (var item in keys)
            {
                ThroughRewardBean bean = rewardCfg[item];
                if (bean != null)
                {
                    rewordList.TryGetValue(bean.map, out List<int> curList);
                    if (curList == null)
                    {
                        curList = new List<int>();
                        rewordList[bean.map] = curList;
                    }
                    curList.Add(bean.id - ((bean.map - 1) * 10));
                }
            }

            fightIcon = ResourcesManager.CreateGameObject("uieffect/FightIcon.prefab");
            fightIcon.SetActive(false);
        }

        private void OnClickForceBtn(EventContext context)
        {
            Mvc.Open(NewTaskView.Name, new NewTaskView.Arg() { defualtTab = 3 });
            AnalysisManager.instance.Send("YZ_SLCJ");
        }

        private void OnClickGrowUpBtn(EventContext context)
        {
            Mvc.Open(NewTaskView.Name, new NewTaskView.Arg() { defualtTab = 2 });
            AnalysisManager.instance.Send("YZ_CZCJ");
        }

        private void OnClickPermitBtn(EventContext context)
        {
            AnalysisManager.instance.Send("HD_TXZ_RK");
            Mvc.Open(BattleOrderView.Name);
        }

        private void CheckPoint_Pass(object data)
        {
            CheckOpenPlot();
        }

        private object GetJourneyViewGoldBox(object arg)
        {
            string msg = arg.ToString();
            if (msg == "1")
            {
                return container.m_award1.visible ? container.m_award1 : null;
            }
            else if (msg == "2")
            {
                return container.m_award2.visible ? container.m_award2 : null;
            }
            else if (msg == "3")
            {
                return container.m_award3.visible ? container.m_award3 : null;
            }
            return null;
        }

        private object GetJourneyViewMapDetailButton(object arg)
        {
            return container.m_Levels.m_mapDetailBtn.visible ? container.m_Levels.m_mapDetailBtn : null;
        }

        private object GetJourneyViewFightPoint(object arg)
        {
            var index = arg.ToString().ToInt(-1);
            if (index < 1 || index > 10) return null;
            return levelBtnList[index - 1];
        }

        private void OnClicko(EventContext context)
        {
            GameLog.WenDebug("点击的地方：" + context.sender);
        }

        private void OnClickMapBtn(EventContext context)
        {
            Mvc.Open(NewWorldMapView.Name);
            AnalysisManager.instance.Send("YZ_SJDT");
        }

        private void PushMessage(object data)
        {
            if (data != null)
            {
                String tmp = data.ToString();
                container.m_messageBox.m_worldInfoUnTouchText.text = tmp;
                SetMessage();
            }
        }

        private void SetMessage()
        {
            string tmp = "";
            if (DB.MainDB.messageList.Count > 0)
            {
                for (int i = 0; i < DB.MainDB.messageList.Count; i++)
                {
                    if (i > 0)
                    {
                        tmp += "\n";
                    }
                    tmp += DB.MainDB.messageList[i];
                }
            }
            container.m_messageBox.m_worldInfoText.m_content.text = tmp;
        }

        private void UpdataCheckPointText(object data)
        {
            SetPassCheckPointText();
        }

        private void PushMiniGameEvent(object data)
        {

        }

        private void FinishMiniGameTween()
        {
            container.m_miniGameBtn.alpha = 1;
        }

        private void OnClickMiniGameBtn(EventContext context)
        {
            var tableData = TableManager.GetSmallGameData(selfDB.miniGameInfo.id);
            if (tableData == null) { return; }
            if (Math.Max(0, selfDB.miniGameInfo.endTime - TimeUtils.GetCurrentTimestamp()) <= 0) { return; }
            GameLog.LiInfo(tableData.view);
            Mvc.Open(tableData.view, selfDB.miniGameInfo);
        }

        private void MainIcon_Change(object data)
        {
            IsOpenPortionFun();
        }

        private void Task_RedPoint(object data)
        {
            var b = (bool)data;
            container.m_achieveRed.visible = b;
            Task_Red();
        }

        //战斗结果
        private void FightResult(object data)
        {
            if (AutoExpeditionGM.isExecute == true) { return; }
            fightResult = (FightResultResponse)data;

            if (fightResult.fightResult.type == 1)
            {
                needGoCheckpointCfg = TableManager.GetLevelsFFHData(needGoCheckpointTid);
                if (needGoCheckpointCfg == null)
                {
                    return;
                }
                int _degree = 0;
                if (needGoCheckpointCfg != null &&
                    needGoCheckpointCfg.type == 2)
                { _degree = 1; }
                FightResultHandler.Arg arg = new FightResultHandler.Arg()
                {
                    bgPath = "map/" + needGoCheckpointCfg.bg,
                    sceneId = needGoCheckpointTid,
                    battleData = fightResult,
                    title = needGoCheckpointCfg.checkPointName,
                    starType = _degree,
                };
                if (isFightPlayer == false)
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

        private void OnClickTaskBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.expedition_taskBtn);
            Mvc.Open(NewTaskView.Name);
        }

        private void OnClickAchieveBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.expedition_achieveBtn);
            Mvc.Open(NewTaskView.Name);
            AnalysisManager.instance.Send("YZ_CJ");
        }

        private void RefreshTime()
        {
#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IOS
            ConfigStruct configStruct = DB.MainDB.configStruct;
            PlayerInfoStruct playerInfoStruct = DB.MainDB.playerInfoStruct;
            if (DB.MainDB.configStruct != null &&
                DB.MainDB.playerInfoStruct != null &&
                DB.MainDB.configStruct.hangUpStartTime != 0)
            {
                container.m_hangBoxBtn.visible = true;
                NobilityBean tableDate = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
                int maxTime = 0;
                if (tableDate != null)
                {
                    maxTime = tableDate.offlinerev[0].num2 * 3600000;
                }
                long diffTime = Math.Max(0, Math.Min(maxTime, TimeUtils.GetCurrentTimestamp() - DB.MainDB.configStruct.hangUpStartTime));
                int dt1 = 1000;
                int dt2 = dt1 * 60;
                int dt3 = dt2 * 60;

                var time1 = diffTime / dt3;
                var time2 = (diffTime - time1 * dt3) / dt2;
                var time3 = (diffTime - (time1 * dt3) - (time2 * dt2)) / dt1;
                if (diffTime < maxTime)
                {
                    container.m_hangBoxBtn.m_time.text = string.Format("[color=#00FF00]{0:00}:{1:00}:{2:00}[/color]", time1, time2, time3);
                }
                else
                {
                    container.m_hangBoxBtn.m_time.text = string.Format("[color=#FFE3AE]{0:00}:{1:00}:{2:00}[/color]", time1, time2, time3);
                }

                var isShow = false;
                for (int i = hookCfgs.Length - 1; i >= 0; i--)
                {
                    var item = hookCfgs[i];
                    if (diffTime > item.time1 * 3600000 && diffTime <= item.time2 * 3600000)
                    {
                        container.m_hangBoxBtn.icon = "ui://" + "Journey/" + item.boxicon;
                        isShow = true;
                        break;
                    }
                }
                if (!isShow)
                {
                    container.m_hangBoxBtn.visible = false;
                }
            }
            else
            {
                container.m_hangBoxBtn.visible = false;
            }

            if (selfDB.miniGameInfo != null)
            {

                var diffTime = Math.Max(0, selfDB.miniGameInfo.endTime - TimeUtils.GetCurrentTimestamp());
                var dtS = 1000;
                var dtM = dtS * 60;
                var dtH = dtM * 60;

                var timeH = diffTime / dtH;
                var timeM = (diffTime - timeH * dtH) / dtM;
                var timeS = (diffTime - (timeH * dtH) - (timeM * dtM)) / dtS;
                container.m_miniGameBtn.title = $"{timeH:00}:{timeM:00}:{timeS:00}";
            }
#endif
        }

        private void OnClickHangBoxBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Hang_boxBtn);
            SocketRequests.ShowRewardOnline();
            AnalysisManager.instance.Send("YZ_GJBX");
        }

        private void CheckPointReward_Red(object data)
        {
            if (data != null)
            {
                var b = (bool)data;
                container.m_rewardRed.visible = b;
            }
        }
        /// <summary>
        /// 打开关卡奖励弹窗
        /// </summary>
        /// <param name="context"></param>
        private void OpenJourneyRwardView(EventContext context)
        {
            DotManager.PlayerDot(DotConst.newresultBtn);
            Mvc.Open(CheckpointRewardListPopupView.Name);
        }

        private void OnClickAwardProcessBar(EventContext context)
        {
            Mvc.Open(MapAwardPopupView.Name, new MapAwardPopupView.Arg()
            {
                refreshAward = RefreshAwardProcessBar
            });
        }

        private void OnClickAwardBox(EventContext context)
        {
            int id = int.Parse(context.sender.Cast<GComponent>().data.ToString());
            Mvc.Open(MapAwardPopupView.Name, new MapAwardPopupView.Arg()
            {
                refreshAward = RefreshAwardProcessBar
            });
            switch (id)
            {
                case 1:
                    AnalysisManager.instance.Send("YZ_GQBX1");
                    break;
                case 2:
                    AnalysisManager.instance.Send("YZ_GQBX2");
                    break;
                case 3:
                    AnalysisManager.instance.Send("YZ_GQBX3");
                    break;
            }
        }

        //挑战关卡
        private void ChallengeCheckpoint(object data)
        {
            needGoCheckpointTid = (int)data;
            SocketRequests.FightResult(needGoCheckpointTid, 1, 0);
        }

        //快速挑战
        private void FastChallengeBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.expedition_Quick_challengesBtn);
            selectMinutiaId = GetNextLv();
            LevelsFFHBean levelsFFHData1 = TableManager.GetLevelsFFHData(selectMinutiaId);
            ChallengeLevel(selectMinutiaId);
#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IOS
            if (levelsFFHData1 != null)
                SocketRequests.WorldMapUpdate(levelsFFHData1.chapterId, 0);
#endif
            AnalysisManager.instance.Send("YZ_KSTZ");
        }

        //挑战关卡
        private void ChallengeLevel(int minutiaId)
        {
            selectMinutiaId = minutiaId;
            DotManager.PlayerDot(DotConst.expedition_Quick_challengesBtn);
            LevelsFFHBean levelsFFHData = TableManager.GetLevelsFFHData(selectMinutiaId);
            if (levelsFFHData == null)
            {
                Mvc.Open(MessagePopupView.Name, $"错误: {selectMinutiaId}");
                return;
            }
            int needItemNum = selectMinutiaId == GetNextLv() ? 0 : levelsFFHData.costItem[0].count;
            NewItemModel needItem = new NewItemModel().SetItemLocalData(levelsFFHData.costItem[0].id, needItemNum);
            if (DB.NewEquipDB.IsFullEquipBag())
            {
                Mvc.Open(FullPackagePopupView.Name);
                return;
            }
            foreach (var cItem in levelsFFHData.costItem)
            {
                needItemNum = selectMinutiaId == DB.MainDB.journeyInfo.minutiaId + 1 ? 0 : cItem.count;
                if (DB.ItemDB.GetCountByTid(cItem.id) < needItemNum)
                {
                    XQItemBean xQItemBean = TableManager.GetXQItemData(cItem.id);
                    if (xQItemBean != null)
                    {
                        if (xQItemBean.id == 10)
                        {
                            Mvc.Open(BuyItemPopup.Name);
                        }
                        Mvc.Open(MessagePopupView.Name, xQItemBean.name + "不足");
                    }
                    return;
                }
            }

            string tips;
            if ((tips = DB.MainDB.GetChallengeCheckpointError(selectMinutiaId)) != null)
            {
                Mvc.Open(MessagePopupView.Name, tips);
                return;
            }
            LevelsFFHBean levelsFFHCfg = TableManager.GetLevelsFFHData(selectMinutiaId);
            if (levelsFFHCfg == null)
            {
                Mvc.Open(MessagePopupView.Name, $"错误: {selectMinutiaId}");
                return;
            }

            NpcArmyBean npcArmyCfg = TableManager.GetNpcArmyData(levelsFFHCfg.armyId);
            FormationView.Open(BattleArrayView.Name, new FormationArg()
            {
                costItem = needItem,
                mapId = levelsFFHCfg.id,
                goFightEvent = GoSelectChallenge,
                enemyArray = DB.BattleArrayDB.GetEnemyArrayData(npcArmyCfg.teamArray.ToArray()),
                lv = npcArmyCfg.monster_lv,
                type = 1,
                enemyFightPower = npcArmyCfg.fightValue.ToString(),
                title = levelsFFHCfg.checkPointName,
                mode = 0,
                battleBtnText = "开战",
            });
            var id = DB.MainDB.playerInfoStruct.id;
        }

        private void GoFastChallenge()
        {
            int minutiaId = GetNextLv();
            ChallengeCheckpoint(minutiaId);
        }

        //前往选择的关卡进行挑战
        private void GoSelectChallenge()
        {
            ChallengeCheckpoint(selectMinutiaId);
        }

        //挑战结果回调
        private void BattleResultCallback(int result)
        {
            SocketRequests.ChallengeJourney(TableManager.GetLevelsFFHData(needGoCheckpointCfg.id).chapterId, needGoCheckpointCfg.id, result);
        }

        private void OccupyBattleResultCallback(int result)
        {
            if (result == 2)
            {
                FightResultWinView.Open(JourneyWinPopupView.Name, new FightResultWinView.Arg());
            }
            else
            {
                GameLog.WenDebug("打开失败界面");
                FightResultFailView.Open(JourneyLosePopupView.Name, new FightResultFailView.Arg());
            }
        }

        private void RefreshMapBg(object data)
        {
#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IOS
            SocketRequests.GetJourneyInfo();
            GetMapInfo(null);
#endif
        }

        private void GetMapInfo(object data)
        {
#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IOS
            SocketRequests.GetMapInfo(DB.MainDB.playerInfoStruct.map);
#endif
        }

        /// <summary>
        /// 刷新冒险界面
        /// </summary>
        /// <param name="data"></param>
        private void RefreshView(object data)
        {
            container.visible = true;
            container.m_checkpointNum.text = TableManager.GetLevelsFFHData(GetNextLv())?.checkPointName;

            WorldMapBean mapBean = TableManager.GetWorldMapData(DB.MainDB.playerInfoStruct.map);
            if (mapBean != null)
            {
                container.m_bg.SetSprite("textures/map/" + mapBean.bg + ".png");
                container.m_Levels.m_LevelBG.SetSprite("textures/MapBg/" + mapBean.bg2 + ".png");
            }
            int curMinutiaId = GetCurLv();
            int mapId = DB.MainDB.playerInfoStruct.map;
            bool isNextMap = false;
            for (int i = 0; i < container.m_Levels.numChildren; i++)
            {
                var child = container.m_Levels.GetChildAt(i).Cast<UI_LevelBtn>();
                if (child != null)
                {
                    child.visible = true;
                    int index = int.Parse(child.data.ToString());
                    int cd = mapId* 10 - (10 - Convert.ToInt32(child.data));
                    child.m_c_state.selectedIndex = cd > GetCurLv() ? 0 : 1;
                    child.m_c_type.selectedIndex = lvTypeCfg[index - 1];
                    if (cd == GetNextLv())
                    {
                        child.m_c_IsCur.selectedIndex = 1;
                        isNextMap = true;
                        fightIcon.SetActive(true);
                        fightIcon.transform.parent = child.displayObject.gameObject.transform;
                        fightIcon.transform.localScale = Vector3.one * 100;
                        fightIcon.transform.localPosition = new Vector3(35, 0, 0);
                    }
                    else
                    {
                        child.m_c_IsCur.selectedIndex = 0;
                    }
                }
            }
            if (!isNextMap)
            {
                fightIcon.SetActive(false);
            }
            for (int i = 1; i <= 9; i++)
            {
                string roadName = "Road" + i;
                UI_Road road = container.m_Levels.GetChild(roadName).Cast<UI_Road>();
               
                if ((mapId - 1) * 10 + i < curMinutiaId)
                {
                    road.m_c_state.selectedIndex = 1;
                }
                else
                {
                    road.m_c_state.selectedIndex = 0;
                }
            }
            //箭头显示
            if (mapId <= 101)
            {
                container.m_leftArrowBtn.scale = Vector2.zero;
            }
            else
            {
                container.m_leftArrowBtn.scale = Vector2.one;
            }
            if (curMinutiaId - 1000 < (mapId - 100) * 10)
            {
                container.m_rightArrowBtn.scale = Vector2.zero;
            }
            else
            {
                container.m_rightArrowBtn.scale = Vector2.one;
            }

            DisableMapSwitchBtn(true);

            if (DB.MainDB.IsOpenMapOccupy(mapId))
            {
                container.m_Levels.m_mapDetailBtn.m_c_type.selectedIndex = 1;
            }
            else
            {
                container.m_Levels.m_mapDetailBtn.m_c_type.selectedIndex =0;
            }

            container.m_Levels.m_mapName.text = mapBean?.name;

            RefreshAwardProcessBar(null);
        }

        private void OnGetMapInfo(object data)
        {
            GetMapInfoResponse response = (GetMapInfoResponse)data;
            if (!DB.MainDB.IsOpenMapOccupy(DB.MainDB.playerInfoStruct.map) ||
                string.IsNullOrEmpty(response.occupyName))
            {
                container.m_Levels.m_OccupyGroup.visible = false;
            }
            else
            {
                container.m_Levels.m_OccupyName.text = response.occupyName;
                container.m_Levels.m_OccupyGroup.visible = true;
            }
        }

        private void ChallengeJourney(object data)
        {
            if (AutoExpeditionGM.isExecute == true) { return; }
            ChallengeJourneyResponse response = (ChallengeJourneyResponse)data;
            if (response.result == 2)
            {
                FightResultWinView.Open(JourneyWinPopupView.Name,
                    new FightResultWinView.Arg(response) { battleDetailsCallback = OpenFightStatisticsView });
                if (response.minutiaId % 10 == 0 && response.minutiaId < 2000)
                {
                    SocketRequests.WorldMapUpdate(response.sectionId + 1, 0);
                }
                DB.MainDB.isNoPassLastCheckpoint = false;
            }
            else
            {
                GameLog.WenDebug("打开失败界面");
                FightResultFailView.Open(JourneyLosePopupView.Name, new FightResultFailView.Arg()
                {
                    battleDetailsCallback = OpenFightStatisticsView,
                    challengeAgainCallback = ChallengeAgain
                });
            }
            RefreshCheckpoint();
            //刷新地图背景
            RefreshMapBg(null);
            fightResult = null;
        }

        private void ChallengeAgain()
        {
            ChallengeCheckpoint(needGoCheckpointCfg.id);
        }

        private void OpenFightStatisticsView()
        {
            NpcArmyBean npcCfg = TableManager.GetNpcArmyData(needGoCheckpointCfg.armyId);
            Mvc.Open(JourneyFightStatisticsView.Name, new JourneyFightStatisticsView.Arg()
            {
                reports = new JourneyFightStatisticsView.Report[] {
                    new JourneyFightStatisticsView.Report(){armyHead= UICommonUtils.GetArmyHeroAvatarTid(needGoCheckpointCfg.armyId), armyName = npcCfg == null ? "???" : npcCfg.name, fightRoles=JourneyBattleView.ins.fightUIManager.allRoleData.Values.ToArray(), isGiveUp=JourneyBattleView.ins.fightUIManager.isFighting ,response=JourneyBattleView.ins.fightUIManager.response,title=needGoCheckpointCfg.checkPointName,startType=(needGoCheckpointCfg.type == 2 ?1:0)},
                }
            });
        }

        private void OnClickCheckpointInfoBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.screening_informationBtn);
            Mvc.Open(CheckpointListPopupView.Name);
        }

        private void GoToMap(object data)
        {
            Mvc.Open(Name);
            GoMapArg goMapArg = (GoMapArg)data;
            if (goMapArg.mapId == DB.MainDB.playerInfoStruct.map)
            {
                goMapArg.callback?.Invoke(goMapArg.mapId);
                return;
            }
        }

        private void OnClickArraySettingBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.expedition_EmbattleBtn);
            FormationView.Open(BattleArrayView.Name, new FormationArg()
            {
                mapId = 0,
                goFightEvent = null,
                enemyArray = new EnemyData[0],
                lv = 0,
                type = 1,
                enemyFightPower = "0",
                title = "布阵",
                mode = 0,
                battleBtnText = "保存",
            });
            AnalysisManager.instance.Send("YZ_BZ");
        }
        public override void OnOpen(object param)
        {
            Mvc.Close(MenuComboBoxView.Name, false);

            MessageManager.AddListenFunc("JourneyViewGoldBox", GetJourneyViewGoldBox);
            MessageManager.AddListenFunc("JourneyViewMapDetailButton", GetJourneyViewMapDetailButton);
            MessageManager.AddListenFunc("JourneyViewFightPoint", GetJourneyViewFightPoint);

            OnMvc(NC.Go_World_Map, GoToMap);
            OnMvc(NC.Challenge_Checkpoint, ChallengeCheckpoint);
            OnMvc(NC.Task_RedPoint, Task_RedPoint);
            OnMvc(NC.MainIcon_Change, MainIcon_Change);
            OnMvc(NC.PushMessage, PushMessage);
            OnMvc(NC.UpdateJourney, RefreshView);
            OnMvc(NC.GetJourneyAward, RefreshAwardProcessBar);

            OnMvc(NC.UpdateOccupyRank, GetMapInfo);

            netWebSocket.AddCmdListener(CmdConst.S_ChallengeJourney, ChallengeJourney);
            netWebSocket.AddCmdListener(CmdConst.S_WorldMapUpdate, RefreshMapBg);
            netWebSocket.AddCmdListener(CmdConst.S_PushBossTime, RefreshMapBg);//世界Boss开始倒计时推送，修改时间为显示boss
            netWebSocket.AddCmdListener(CmdConst.S_GetJourneyInfo, RefreshView);
            netWebSocket.AddCmdListener(CmdConst.S_GetMapInfo, OnGetMapInfo);
            netWebSocket.AddCmdListener(CmdConst.S_FightResult, FightResult);
            netWebSocket.AddCmdListener(CmdConst.S_PushMiniGameEvent, PushMiniGameEvent);
            container.visible = false;

            IsOpenPortionFun();
            RefreshCheckpoint();
            Mvc.Open(HangBattleView.Name);

            if (DB.MainDB.messageList.Count > 0)
            {
                container.m_messageBox.m_worldInfoUnTouchText.text = DB.MainDB.messageList[DB.MainDB.messageList.Count - 1];
                SetMessage();
            }

            IsOpenOnlineReward();
            RefreshMapBg(null);
            CheckOpenPlot();

            DB.TaskDB.SetTaskRedPoint();
            DB.EctypeDB.IsHaveEctypeRed();
            Task_Red();
            container.m_permitRed.visible = DB.BattleOrderDB.HasCanGetAward();
        }

        private void Task_Red()
        {
            if (DB.TaskDB.mainTaskList.Exists(x => x.status == 2))
            {
                container.m_growUpRed.visible = true;
            }
            else
            {
                container.m_growUpRed.visible = false;
            }
            if (DB.TaskDB.occupyTaskList.Exists(x => x.status == 2))
            {
                container.m_forceRed.visible = true;
            }
            else
            {
                container.m_forceRed.visible = false;
            }
        }

        private void CheckOpenPlot()
        {
            int nextMinutiaId = GetNextLv();
            JDramaBean tableDate = TableManager.GetJDramaData(nextMinutiaId);
            if (tableDate != null && LocalDB.GetInstance().GetInt(nextMinutiaId + "Plot") == 0)
            {
                Mvc.Open(PlotView.Name, nextMinutiaId);
                return;
            }
        }

        private void RefreshCheckpoint()
        {
            LevelsFFHBean levelsFFHData = TableManager.GetLevelsFFHData(GetCurLv());
            if (levelsFFHData == null)
            {
                container.m_checkpointNum.text = "恭喜通关1000关！敬请期待后续！";
                container.m_fastChallengeBtn.visible = false;
                return;
            }

            container.m_checkpointNum.text = levelsFFHData.checkPointName;

            container.m_fastChallengeBtn.visible = true;
        }

        private void IsOpenOnlineReward()
        {
            ShowRewardOfflineResponse offlineRewardInfo = DB.MainDB.offlineRewardInfo;
        }

        private void SetPassCheckPointText()
        {
        }
        private void IsOpenPortionFun()
        {
            if (DB.MainDB.MainIconList.Count > 0)
            {
                for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
                {
                    if (DB.MainDB.MainIconList[i].id == 14)
                    {
                        break;
                    }
                }
            }
        }

        private void OnClickBossBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.BOOSBtn);
            Mvc.Open(WorldBossView.Name);
        }

        public override void OnClose()
        {
            Mvc.Close(HangBattleView.Name, false);
            Mvc.Close(MainTaskIconView.Name, false);

            MessageManager.RemoveListenFunc("JourneyViewGoldBox");
            MessageManager.RemoveListenFunc("JourneyViewMapDetailButton");
            MessageManager.RemoveListenFunc("JourneyViewFightPoint");

            Mvc.Off(NC.Go_World_Map, GoToMap);
            Mvc.Off(NC.Challenge_Checkpoint, ChallengeCheckpoint);
            Mvc.Off(NC.Task_RedPoint, Task_RedPoint);
            Mvc.Off(NC.MainIcon_Change, MainIcon_Change);
            Mvc.Off(NC.PushMessage, PushMessage);
            Mvc.Off(NC.UpdateJourney, RefreshView);
            Mvc.Off(NC.GetJourneyAward, RefreshAwardProcessBar);

            netWebSocket.RemoveCmdListener(CmdConst.S_ChallengeJourney, ChallengeJourney);
            netWebSocket.RemoveCmdListener(CmdConst.S_WorldMapUpdate, RefreshMapBg);
            netWebSocket.RemoveCmdListener(CmdConst.S_PushBossTime, RefreshMapBg);
            netWebSocket.RemoveCmdListener(CmdConst.S_GetJourneyInfo, RefreshView);
            netWebSocket.RemoveCmdListener(CmdConst.S_GetMapInfo, OnGetMapInfo);
            netWebSocket.RemoveCmdListener(CmdConst.S_FightResult, FightResult);
            netWebSocket.RemoveCmdListener(CmdConst.S_PushMiniGameEvent, PushMiniGameEvent);
        }

        
        

        /// <summary>
        /// 点击关卡选项  
        /// </summary>
        private void OnClickMapItem(EventContext context)
        {
            int index = Convert.ToInt32(((GObject)context.sender).data);
            int id = DB.MainDB.playerInfoStruct.map * 10 - (10 - index);
            if (id > GetNextLv())
            {
                return;
            }
            ChallengeLevel(id);
        }

        /// <summary>
        /// 点击了左按钮切换地图
        /// </summary>
        private void OnClickPreMap(EventContext context)
        {
            int id = DB.MainDB.playerInfoStruct.map - 1;
            WorldMapBean worldMapBean = TableManager.GetWorldMapData(id);
            if (worldMapBean == null || id < 101) { return; }
            if (DB.MainDB.GetGoMapError(worldMapBean.id) == null)
            {
                DisableMapSwitchBtn(false);
                SocketRequests.WorldMapUpdate(id, 0);
            }
        }

        /// <summary>
        /// 点击了右按钮切换地图
        /// </summary>
        private void OnClickNextMap(EventContext context)
        {
            int id = DB.MainDB.playerInfoStruct.map + 1;
            WorldMapBean worldMapBean = TableManager.GetWorldMapData(id);
            var maxMapId = TableManager.GetLevelsFFHData(GetNextLv())?.chapterId;
            if (worldMapBean == null || id > maxMapId) { return; }
            if (DB.MainDB.GetGoMapError(worldMapBean.id) == null)
            {
                DisableMapSwitchBtn(false);
                SocketRequests.WorldMapUpdate(id, 0);
            }
        }

        private void DisableMapSwitchBtn(bool isEnable)
        {
            container.m_leftArrowBtn.touchable = isEnable;
            container.m_rightArrowBtn.touchable = isEnable;
        }

        /// <summary>
        /// 刷新地图进度奖励
        /// </summary>
        private void RefreshAwardProcessBar()
        {
            RefreshAwardProcessBar(null);
        }

        private void RefreshAwardProcessBar(object data)
        {
            GProgressBar progress = container.m_mapAwardBar.asProgress;
            int progressValue = 0;
            if (DB.MainDB.playerInfoStruct.map * 10 <= GetCurLv())
            {
                progressValue = 10;//最后一个关卡时，直接达到最后一格
                progress.value = 100;
            }
            else
            {
                progressValue = Mathf.Max(DB.MainDB.journeyInfo.minutiaId - 1000, 0) % 10;
                progress.value = progressValue * 10;
            }
            //宝箱奖励
            if (DB.MainDB.journeyDrawIds == null)
            {
                Debug.LogError("缺少服务器数据");
                return;
            }
            List<int> rewardedIds = DB.MainDB.journeyDrawIds;//已领取id
            List<int> rewardedVipIds = DB.MainDB.journeyVipDrawIds;
            if (awardList.Count > 0)
            {
                awardList.Clear();
            }
            List<int> chapterIds = new List<int>();
            int minutiaId = DB.MainDB.journeyInfo.minutiaId;
            for (int i = 0; i < keys.Count; i++)
            {
                Args args = new Args();
                args.id = keys[i];
                if (keys[i] > minutiaId)
                {
                    args.state = 1;
                }
                else if (keys[i] <= minutiaId && !rewardedIds.Contains(keys[i]))
                {
                    args.state = 2;
                    var chapterId = TableManager.GetLevelsFFHData(args.id).chapterId;
                    if (!chapterIds.Contains(chapterId))
                        chapterIds.Add(chapterId);
                }
                else if (DB.MainDB.isVip == 1 && keys[i] <= minutiaId && !rewardedVipIds.Contains(keys[i]))
                {
                    args.state = 3;
                }
                else
                {
                    args.state = 0;
                }
                awardList.Add(args);
            }
            //设置状态
            rewordList.TryGetValue(DB.MainDB.playerInfoStruct.map, out var rewards);
            if (rewards == null || rewards.Count == 0)
            {
                return;
            }
            int curMapId = DB.MainDB.playerInfoStruct.map;
            var item = awardList.Find((x) => x.id == (curMapId - 1) * 10 + rewards[0]);
            if (item != null)
            {
                container.m_award1.m_c_State.selectedIndex = item.state;
                if (item.state == 1)
                {
                    container.m_award1.m_label.text = progressValue + "/" + rewards[0];
                    container.m_award1.m_label.visible = true;
                }
                else
                {
                    container.m_award1.m_label.visible = false;
                }
            }
            item = awardList.Find((x) => x.id == (curMapId - 1) * 10 + rewards[1]);
            if (item != null)
            {
                container.m_award2.m_c_State.selectedIndex = item.state;
                if (item.state == 1)
                {
                    container.m_award2.m_label.text = progressValue + "/" + rewards[1];
                    container.m_award2.m_label.visible = true;
                }
                else
                {
                    container.m_award2.m_label.visible = false;
                }
            }
            item = awardList.Find((x) => x.id == (curMapId - 1) * 10 + rewards[2]);
            if (item != null)
            {
                container.m_award3.m_c_State.selectedIndex = item.state;
                if (item.state == 1)
                {
                    container.m_award3.m_label.text = progressValue + "/" + rewards[2];
                    container.m_award3.m_label.visible = true;
                }
                else
                {
                    container.m_award3.m_label.visible = false;
                }
            }
            if (chapterIds.Exists((x) => x < DB.MainDB.playerInfoStruct.map))
            {
                container.m_leftArrowBtn.m_c_red.selectedIndex = 1;
            }
            else
            {
                container.m_leftArrowBtn.m_c_red.selectedIndex = 0;
            }
            if (chapterIds.Exists((x) => x > DB.MainDB.playerInfoStruct.map))
            {
                container.m_rightArrowBtn.m_c_red.selectedIndex = 1;
            }
            else
            {
                container.m_rightArrowBtn.m_c_red.selectedIndex = 0;
            }
        }
        private void OnClickMapDetailBtn(EventContext context)
        {
            Mvc.Open(MapDetailView.Name, new MapDetailView.Arg());
            AnalysisManager.instance.Send("YZ_DTXQ");
        }
        private int GetCurLv()
        {
            if (DB.MainDB.journeyInfo.minutiaId == 0)
                return 1001;
            return DB.MainDB.journeyInfo.minutiaId;
        }
        public static int GetNextLv()
        {
            if (DB.MainDB.journeyInfo.minutiaId == 0)
                return 1001;
            return DB.MainDB.journeyInfo.minutiaId + 1;
        }
    }
}
