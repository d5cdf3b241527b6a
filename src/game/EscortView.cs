/*
 * Drives the escort screen. On open it requests the escort world list and info, wires buttons,
 * notifications and server replies, then polls until DB.EscortDB holds both the world info and the
 * player list, and only then renders. After that, two loops run: UpdataProgress refreshes goods
 * count, progress, pending random events and the end-of-escort reward request, while
 * CountDownTimeText drives the activity countdown. A rob passes through S_EscortGetPosition
 * (formation screen), StartFight (request), S_FightResult (battle view) and StopFight (result
 * popup), and S_EscortFightResult stores the rob times and rewards in DB.EscortDB. OnClose clears
 * the loops and closes the child views this screen opens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using game.ui.WorldMap;
using game.fairy;
using game.common;
using game.tab;
using game.proto;
using game.protocol;
using game.ui.FightEmpty;
using game.module.common;
using game.constant;
using game.ui;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.manager;
using Script.core.u3d.tick;
using Script.game.constant;

namespace game
{
    public class EscortView : FairyBaseView<UI_EscortView, System.Object, System.Object>
    {
        public static readonly string Name = typeof(EscortView).FullName;
        public WorldMapView view;

        public EscortView()
        {
            resPath = "ui/WorldMap";
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            WorldMapBinder.BindAll();
            InitContainer(UI_EscortView.CreateInstance());
            // Created in Init rather than OnOpen, so the car helper exists before the
            // DataDetection poll and the notification handlers call InitData on it.
            escortCars = new EscortCars(this);
        }

        public override void OnOpen(object param)
        {
            // Closes the world map view when this screen opens; onclickWorldMapBtn does the
            // reverse.
            Mvc.Close(WorldMapView.Name, false);
            // Nothing is rendered here; DataDetection polls DB.EscortDB until escortWorldInfo and
            // playerList are both set.
            SocketRequests.EscortWorldList(0);
            SocketRequests.EscortWorldInfo();
            OnClick(container.m_escortRecordBtn.onClick, OnClickescortRecordBtn);
            OnClick(container.m_escortTaskBtn.onClick, OnClickescortTaskBtn);
            OnClick(container.m_playerListBtn.onClick, OnClickplayerListBtn);
            OnClick(container.m_checkBtn.onClick, OnClickcheckBtn);

            OnClick(container.m_worldMapBtn.onClick, onclickWorldMapBtn);
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnMvc(NC.Escort_Refresh_LastTimeRob, Escort_Refresh_LastTimeRob);
            OnMvc(NC.Escort_Updata, Escort_Updata);
            OnMvc(NC.Escort_PlayerList_Updata, Escort_PlayerList_Updata);
            onCmd(CmdConst.S_FightResult, S_FightResult);
            onCmd(CmdConst.S_EscortSetting, S_EscortSetting);
            onCmd(CmdConst.S_EscortGetPosition, S_EscortGetPosition);
            onCmd(CmdConst.S_EscortFightResult, S_EscortFightResult);
            // Polls every 100 until the data is ready; the id is kept in tickID so DataDetection
            // can clear its own poll.
            tickID = UnityTick.timer.DoLoop(100, DataDetection, tickID);
        }
        /// <summary>
        /// Closes the list, goods hint and task/record views before closing this one.
        /// </summary>
        private void CloseView(object data)
        {
            Mvc.Close(EscortListView.Name, false);
            Mvc.Close(EscortGoodsHintView.Name, false);
            Mvc.Close(EscortTaskAndRecordView.Name, false);
            Close();
        }

        /// <summary>
        /// Id of the UpdataProgress loop started in UpdataEscortData, while timeTick is the
        /// CountDownTimeText loop; -1 means no loop has been started.
        /// </summary>
        public int tick = -1;
        public int timeTick = -1;
        private int countDownTime;
        /// <summary>
        /// Id of the DataDetection poll started in OnOpen.
        /// </summary>
        private int tickID = -1;
        /// <summary>
        /// Absolute due time of the first pending random event: escortInfo.startTime plus the
        /// event's offset. It is 0 when no event is pending.
        /// </summary>
        private long nextEventTime;
        /// <summary>
        /// Table id of that pending event, with sendEventTime holding its offset from the start;
        /// StopFight sends both back to the server.
        /// </summary>
        private int nextEventId;
        private int sendEventTime;
        private EscortBean escortCfg;
        private long currentTime; // 当前时间戳
        private int sceneId;
        //間隔時間
        private long timeinterval;
        // 车队动画
        private EscortCars escortCars;
        /// <summary>
        /// Cached reference to DB.EscortDB.escortWorldInfo, reassigned from it in UpdataEscortData,
        /// S_EscortFightResult and Escort_Refresh_LastTimeRob.
        /// </summary>
        EscortWorldInfoResponse escortInfo;

        private bool isRobCooling;

        /// <summary>
        /// 数据检测
        /// </summary>
        private void DataDetection()
        {
            // Once the view is disposed, the poll stops the progress, countdown and car loops
            // instead of rendering.
            if (isDispose)
            {
                UnityTick.timer.ClearTimer(tick);
                UnityTick.timer.ClearTimer(timeTick);
                UnityTick.timer.ClearTimer(escortCars.tickId);
                return;
            }

            // Rendering waits until both the world info and the player list are present. It then
            // runs once and clears this poll, so later changes arrive through Escort_Updata.
            if (DB.EscortDB.escortWorldInfo != null && DB.EscortDB.playerList != null)
            {
                GameLog.EltaviaInfo1("初始化");

                GameLog.EltaviaInfo1("开启计数器");
                UpdataEscortData();
                escortCars.InitData();
                UnityTick.timer.ClearTimer(tickID);

            }
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        //直接去世界地图约车
        void onclickWorldMapBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.gotoBtn);
            Close();
            Mvc.Open(WorldMapView.Name, null);
        }

        /// <summary>
        /// Full re-render on the Escort_Updata notification: UpdataEscortData restarts the progress
        /// loop and the cars are rebuilt.
        /// </summary>
        private void Escort_Updata(System.Object data)
        {
            GameLog.EltaviaInfo1("刷新");
            UpdataEscortData();
            if (escortCars != null)
                escortCars.InitData();
        }

        private void Escort_PlayerList_Updata(System.Object data)
        {
            if (escortCars != null)
                escortCars.Escort_PlayerList_Updata(data);
        }

        private void S_EscortFightResult(System.Object data)
        {
            // Copies the rob result into cached data. The robbed player's entry, matched by
            // DB.EscortDB.robId, and the world info get the new lastTimeRob. robAwardList keeps
            // the rewards that StopFight later lists in its popup.
            EscortFightResultResponse isData = (EscortFightResultResponse)data;
            for (int i = 0; i < DB.EscortDB.playerList.Count; i++)
            {
                if (DB.EscortDB.playerList[i].id == DB.EscortDB.robId)
                    DB.EscortDB.playerList[i].lastTimeRob = isData.robTime;
            }

            DB.EscortDB.escortWorldInfo.lastTimeRob = isData.robTime;
            DB.EscortDB.escortWorldInfo.robTimes = isData.robTimes;

            DB.EscortDB.robAwardList = isData.list;
            escortInfo = DB.EscortDB.escortWorldInfo;
            UpdataProgress();
            // This view subscribed to the same notification in OnOpen, so
            // Escort_Refresh_LastTimeRob also runs for it and rebuilds the cars.
            Mvc.Send(NC.Escort_Refresh_LastTimeRob, null);
        }

        private void S_EscortGetPosition(object data)
        {
            // Turns the defender's position and aptitude into an enemy array for the formation
            // screen, whose fight button calls StartFight.
            EscortGetPositionResponse response = (EscortGetPositionResponse)data;

            FormationArg arg = new FormationArg();
            arg.enemyArray = DB.BattleArrayDB.GetEnemyArrayData(response.defendPosition, response.defendAptitude);
            arg.goFightEvent = StartFight;
            arg.type = 1;
            arg.enemyFightPower = response.warPower.ToString();
            arg.mode = 0;
            arg.battleBtnText = "开战";
            FormationView.Open(BattleArrayView.Name, arg);
        }

        /// <summary>
        /// 開戰邏輯
        /// </summary>
        private void StartFight()
        {
            // Only sends the rob request for the target stored in DB.EscortDB.robId; local state
            // changes in the reply handlers registered in OnOpen.
            SocketRequests.EscortFightResult(DB.EscortDB.robId);
       
        }

        private void Escort_Refresh_LastTimeRob(object data)
        {
            escortInfo = DB.EscortDB.escortWorldInfo;
            escortCars.InitData();
            UpdataProgress();
        }

        private void S_EscortSetting(System.Object data)
        {
            EscortSettingResponse isData = (EscortSettingResponse)data;
            // Updates the name in both escortInfo and DB.EscortDB.escortWorldInfo, so escortInfo
            // must already be set, as it is after UpdataEscortData has run.
            escortInfo.name = isData.name;
            DB.EscortDB.escortWorldInfo.name = isData.name;
        }

        private void S_FightResult(System.Object data)
        {
            // Fight results are handled only when DB.EscortDB.enemyName is set; with it empty the
            // reply is ignored here.
            if (string.IsNullOrEmpty(DB.EscortDB.enemyName))
            {
                return;
            }

            FightResultResponse isData = (FightResultResponse)data;
            // StopFight is passed as the result callback and receives the battle outcome as an
            // int.
            Mvc.Open(JourneyBattleView.Name, new JourneyBattleView.Arg() { battleData = isData, title = DB.EscortDB.enemyName, battleResultCallback = StopFight, canQuit = false });
        }

        /// <summary>
        /// An obj of 1 takes the success path. In an event fight, 1 or 0 reports the result and
        /// shows the event's yes or no tips, and any other value does nothing. In a rob fight, 1
        /// lists robAwardList and any other value shows the failure popup.
        /// </summary>
        private void StopFight(int obj)
        {
            List<CongratulationStruct> rewardList = DB.EscortDB.robAwardList;

            if ( DB.EscortDB.isEventFight )
            {
                if (obj == 1)
                {
                    // Sends the event id, its offset from the start and the outcome as the last
                    // argument, which is 1 here and 0 in the branch below; the pending-event
                    // fields are then reset.
                    SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 1, 1);
                    Mvc.Open(MessagePopupView.Name, TableManager.GetEscortRandeventData(nextEventId).yestips);
                    nextEventId = 0;
                    sendEventTime = 0;
                }
                else if (obj == 0)
                {
                    SocketRequests.EscortRandomEvents(nextEventId, sendEventTime, 1, 0);
                    Mvc.Open(MessagePopupView.Name, TableManager.GetEscortRandeventData(nextEventId).notips);
                    nextEventId = 0;
                    sendEventTime = 0;
                }
            }
            else
            {
                if (obj == 1)
                {
                    string itemNum = "";
                    string itemCount = "";
                    string succesString = "";
                    // Each reward becomes a green amount followed by its item icon, with a
                    // separator before every item after the first. Amounts of 10000 or more are
                    // shown in units of ten thousand with one decimal, so 25000 becomes 2.5
                    // followed by the unit character.
                    if (rewardList.Count > 0)
                    {
                        for (int i = 0; i < rewardList.Count; i++)
                        {
                            // 物品数量太大显示为xx.x万
                            if (rewardList[i].itemAmount >= 10000)
                            {
                                double itemCountnum = rewardList[i].itemAmount;
                                itemCount = string.Format("{0:F1}万", itemCountnum / 10000);
                            }
                            else
                            {
                                itemCount = rewardList[i].itemAmount.ToString();
                            }
                            if (i > 0)
                            {
                                itemNum = itemNum + "、" + "[color=#0E8621]" + itemCount + "[/color]" + "[img]" + UICommonUtils.GetCommonUrl(rewardList[i].itemId) + "[/img]";
                            }
                            else
                            {
                                itemNum = "[color=#0E8621]" + itemCount + "[/color]" + "[img]" + UICommonUtils.GetCommonUrl(rewardList[i].itemId) + "[/img]";
                            }
                        }
                        succesString = "您成功干扰了[color=#B81F1D]" + DB.EscortDB.enemyName + "[/color]的部分物资,获得了" + itemNum + "奖励。";
                    }
                    else
                    {
                        // An empty reward list still counts as a win, with a message saying no
                        // reward was left.
                        succesString = "您成功对" + "[color=#B81F1D]" + DB.EscortDB.enemyName + "[/color]造成了一些麻烦，但已无奖励。";
                    }
                    if (succesString != "")
                    {
                        Mvc.Open(MessagePopupView.Name, succesString);
                    }
                }
                else
                {
                    string failString = "你被[color=#B81F1D]" + DB.EscortDB.enemyName + "[/color]击败了，干扰失败";
                    Mvc.Open(MessagePopupView.Name, failString);
                }
            }
            
        }
        /// <summary>
        /// 设置下个事件提示
        /// </summary>
        public void SetEscortEventTips()
        {
            // Recomputed on every progress tick: the three fields are reset, then the first list
            // entry with status -1 sets them.
            nextEventTime = 0;
            nextEventId = 0;
            sendEventTime = 0;

            for (int i = 0; i < escortInfo.list.Count; ++i)
            {
                if ( escortInfo.list[i].status == -1 )
                {
                    // Event times are offsets from escortInfo.startTime. With startTime 1000 and
                    // time 300 the event is due at 1300, and sendEventTime keeps the 300.
                    nextEventTime = escortInfo.list[i].time + escortInfo.startTime;
                    nextEventId = escortInfo.list[i].id;
                    sendEventTime = escortInfo.list[i].time;
                    break;
                }
            }

            GameLog.EltaviaInfo1("下个事件时间：" + nextEventTime);
            if ( nextEventTime > 0 )
            {
                currentTime = TimeUtils.GetCurrentTimestamp();

                // Once the due time has passed, the tips view opens only if the event exists in
                // the table and DB.EscortDB.canOpenEventView is true. Because this runs every
                // tick, the check repeats until the entry leaves status -1 or the flag changes.
                if ( currentTime >= nextEventTime )
                {
                    if ( TableManager.GetEscortRandeventData(nextEventId) == null )
                        return;

                    if (DB.EscortDB.canOpenEventView)
                    {
                        DB.EscortDB.escortEventTime = sendEventTime;
                        Mvc.Open(EscortEventTipsView.Name, nextEventId);
                    }
                }
            }

          
        }


        #region 数据渲染
        public void UpdataEscortData()
        {
            // Takes fresh references from DB.EscortDB; with no world info it only shows a popup
            // and starts no loops.
            escortInfo = DB.EscortDB.escortWorldInfo;
            escortCfg = DB.EscortDB.escortCfg;
            if (escortInfo == null)
            {
                Mvc.Open(MessagePopupView.Name, $"没有护送物资数据");
                return;
            }

            // A missing name setting defaults to "1", which InitEscortView reads as the check
            // button being selected.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("EscortShowNameSetting")))
            {
                PlayerPrefs.SetString("EscortShowNameSetting", "1");
            }

            InitEscortView();
            // The old loop is cleared before a new one is started, so repeated updates do not
            // stack progress loops.
            UnityTick.timer.ClearTimer(tick);
            tick = UnityTick.timer.DoLoop(33, UpdataProgress, tick);

            // The countdown runs only when both activity timestamps are positive. It is drawn once
            // immediately, then every 1000.
            if (escortInfo.activityEndTime > 0 && escortInfo.activityCheckTime > 0)
            {
                CountDownTimeText();
                timeTick = UnityTick.timer.DoLoop(1000, CountDownTimeText, timeTick);
                GameLog.EltaviaInfo1("结束时间戳：" + escortInfo.activityEndTime);
                GameLog.EltaviaInfo1("结算时间戳：" + escortInfo.activityCheckTime);
            }
        }

        /// <summary>
        /// 事件倒计时
        /// </summary>
        private void CountDownTimeText()
        {
            long currentTimeStamp = TimeUtils.GetCurrentTimestamp();
            long maxTimeStamp = -1;
            long minTimeStamp = -1;
            // Orders the two activity times, whichever of end and check time is larger. The
            // earlier one ends the running phase and the later one ends the settlement phase.
            if (escortInfo.activityCheckTime > escortInfo.activityEndTime)
            {
                maxTimeStamp = escortInfo.activityCheckTime;
                minTimeStamp = escortInfo.activityEndTime;
            }
            else
            {
                maxTimeStamp = escortInfo.activityEndTime;
                minTimeStamp = escortInfo.activityCheckTime;
            }
            if (container.m_countTimeText != null)
            {
                if (currentTimeStamp < minTimeStamp)
                {
                    TimeSpan minTime = TimeUtils.GetCountdownTime(minTimeStamp);
                    // Hours come from TotalHours and are not wrapped at 24, so a span of 27 h 5
                    // min 3 s shows as 27:05:03.
                    container.m_countTimeText.text = "活动进行中：[color=#B81F1D]" + Math.Floor(minTime.TotalHours).ToString().PadLeft(2, '0') +
                        ":" + Math.Floor((decimal)minTime.Minutes).ToString().PadLeft(2, '0') +
                        ":" + Math.Floor((decimal)minTime.Seconds).ToString().PadLeft(2, '0') + "[/color]";
                }
                else
                {
                    TimeSpan maxTime = TimeUtils.GetCountdownTime(maxTimeStamp);
                    container.m_countTimeText.text = "活动结算中：[color=#B81F1D]" + Math.Floor(maxTime.TotalHours).ToString().PadLeft(2, '0') +
                        ":" + Math.Floor((decimal)maxTime.Minutes).ToString().PadLeft(2, '0') +
                        ":" + Math.Floor((decimal)maxTime.Seconds).ToString().PadLeft(2, '0') + "[/color]";
                    // Past the later time the activity is over: an alert whose callbacks both
                    // close the view is shown, the countdown loop stops and the text is replaced.
                    if (currentTimeStamp >= maxTimeStamp)
                    {
                        AlertView.GetInstance().Show("当前活动已关闭",
                                    new AlertCallBack(CloseView),
                                new AlertCallBack(CloseView), Name);

                        UnityTick.timer.ClearTimer(timeTick);
                        container.m_countTimeText.text = "活动结束";
                    }
                }
            }
        }

        /// <summary>
        /// 护送进度
        /// </summary>
        private void UpdataProgress()
        {
            // Runs on the 33 loop; nothing is updated until an escort has started, meaning
            // startTime is above 0.
            currentTime = TimeUtils.GetCurrentTimestamp();
            if (escortInfo.startTime > 0)
            {
                container.m_goodsNum.text = $"物资数量：" + SetGoodsNum(escortInfo.list);
                container.m_goodsProgress.text = $"护送进度：" + SetGoodsProgress(escortInfo.startTime, escortInfo.endTime);
                SetEscortEventTips();
                // After the escort ends, timeinterval counts ticks. A reward request is sent while
                // isGetReward is false, which sets the flag and resets the count. Once the count
                // passes 300 the flag is cleared again, so if nothing else changes the flag, a
                // request goes out every 301 ticks.
                if (currentTime > escortInfo.endTime)
                {
                    timeinterval += 1; 
                    if (timeinterval > 300)
                    {
                        DB.EscortDB.isGetReward = false;
                    }
                    GameLog.EltaviaInfo1("请求了");
                    if (!DB.EscortDB.isGetReward)
                    {
                        timeinterval = 0;
                        SocketRequests.EscortGetReward(0);
                        GameLog.EltaviaInfo1("请求了0");
                        DB.EscortDB.isGetReward = true;
                    }
                }
            }
        }

        /// <summary>
        /// 护送界面渲染
        /// </summary>
        private void InitEscortView()
        {
            // The exception is logged and then rethrown, so a failure here still stops the rest of
            // the render.
            try
            {
                if (container.m_escortTaskBtn != null && !container.m_escortTaskBtn.isDisposed)
                {
                    container.m_escortTaskBtn.title = escortInfo.startTime == 0 ? "护送任务" : "护送中...";
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
                throw;
            }
            //v	剩余次数
            container.m_residueCountText.text = $"剩余次数：{escortCfg.escort - escortInfo.escortTimesToday}";
            // The task button accepts touches only while no escort has started.
            container.m_escortTaskBtn.touchable = escortInfo.startTime == 0;

            //v	物资品质
            EscortQualityBean qualityBean = TableManager.GetEscortQualityData(escortInfo.quality);
            // A missing quality or colour config shows a popup and returns early. The quality,
            // level, count, progress, check button and background fields then keep their previous
            // state.
            if (qualityBean == null)
            {
                Mvc.Open(MessagePopupView.Name, "无该护送物资品质配置：" + escortInfo.quality);
                return;
            }

            //v	物资等级
            EquipQualityTinctBean colourBean = TableManager.GetEquipQualityTinctData(qualityBean.tinct);
            if (colourBean == null)
            {
                Mvc.Open(MessagePopupView.Name, "无该颜色id品质配置：" + qualityBean.tinct);
                return;
            }
            container.m_goodsQuality.text = "物资品质：[color=" + colourBean.color_value + "]" + qualityBean.name + "[/color]";
            container.m_goodsLv.text = $"物资等级：{escortInfo.rewardId}";
            //v物资数量
            container.m_goodsNum.text = $"物资数量：" + SetGoodsNum(escortInfo.list);
            //v护送进度
            container.m_goodsProgress.text = $"护送进度：" + SetGoodsProgress(escortInfo.startTime, escortInfo.endTime);

            container.m_checkBtn.selected = PlayerPrefs.GetString("EscortShowNameSetting") == "1" ? true : false;
            // The background behind the escort text shows only once an escort has started.
            container.m_escortTextGround.visible = escortInfo.startTime > 0;
        }

        /// <summary>
        /// 护送进度
        /// </summary>
        private string SetGoodsProgress(long startTime, long endTime)
        {
            // Progress is the elapsed share of the escort window, using the currentTime field that
            // UpdataProgress and SetEscortEventTips refresh. Start 1000, end 2000 and current 1500
            // give 0.5, shown as 50%. Any value of 1 or more shows 100%, and start 0 shows 0%.
            if (startTime == 0)
            {
                return 0 + "%";
            }
            double nowTime = startTime;
            double timecut = endTime - startTime;
            double progress = (currentTime - nowTime) / timecut;
            if (progress < 1)
            {
                return string.Format("{0:F0}%", progress * 100);
            }
            return "100%";
        }

        /// <summary>
        /// 物资数量占比
        /// </summary>
        private string SetGoodsNum(List<EscortMissionStruct> list)
        {
            // Starts at 1, meaning 100% of the goods.
            double num = 1;
            for (int i = 0; i < list.Count; i++)
            {
                // Entries with id -1 are not looked up in the event table. Each one with isSuccess
                // 0 takes plunder_floors off, unless the result would drop below floors, in which
                // case num is set to plunder_floors. With plunder_floors 0.1 and floors 0.5, 1
                // becomes 0.9.
                if (list[i].id == -1 )
                {
                    if (list[i].isSuccess == 0)
                        if (num - escortCfg.plunder_floors < escortCfg.floors)
                        {
                            num = escortCfg.plunder_floors;
                        }
                        else
                        {
                            num -= escortCfg.plunder_floors;
                        }
                    
                    continue;
                }
                // Other entries are table events. Status 0, or status 1 with isSuccess 0, adds
                // nopro. Status 1 with isSuccess 1 adds yespro1. Any other status adds nothing.
                EscortRandeventBean eventBean = TableManager.GetEscortRandeventData(list[i].id);
                if (list[i].status == 0)
                {
                    num += eventBean.nopro;
                }
                else if (list[i].isSuccess == 0 && list[i].status == 1)
                {
                    num += eventBean.nopro;
                }
                else if (list[i].isSuccess == 1 && list[i].status == 1)
                {
                    num += eventBean.yespro1;
                }
            }
            // Printed as num times 100 with no format string or rounding.
            return $"{num * 100}%";
        }
        #endregion

        #region UI响应事件
        /// <summary>
        /// 显示玩家护送中名字
        /// </summary>
        private void OnClickcheckBtn(EventContext context)
        {
            // Stores the show-names choice in PlayerPrefs as "1" or "0"; InitEscortView restores
            // the button state from it.
            if (container.m_checkBtn.selected)
                PlayerPrefs.SetString("EscortShowNameSetting", "1");
            else
                PlayerPrefs.SetString("EscortShowNameSetting", "0");
        }

        /// <summary>
        /// 护送计划
        /// </summary>
        private void OnClickplayerListBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.player_listBtn);
            // Sets isOpenEscortListView and requests the hater list. The list view opens at once
            // only if players are already cached; otherwise the world list is requested again.
            DB.EscortDB.isOpenEscortListView = true;
            SocketRequests.EscortHaterList();
            if (DB.EscortDB.playerList.Count > 0)
                Mvc.Open(EscortListView.Name, null);
            else
                SocketRequests.EscortWorldList(0);
        }

        /// <summary>
        /// 护送任务列表
        /// </summary>
        private void OnClickescortTaskBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.escort_taskBtn);
            // Task and record lists share one view; the argument, 0 here and 1 in
            // OnClickescortRecordBtn, is what tells the two calls apart.
            Mvc.Open(EscortTaskAndRecordView.Name, 0);
        }

        /// <summary>
        /// 护送记录列表
        /// </summary>
        private void OnClickescortRecordBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.escort_recordBtn);
            Mvc.Open(EscortTaskAndRecordView.Name, 1);
        }
        #endregion
        public override void OnClose()
        {
            // Stops the progress, countdown and car loops, closes every child view this screen can
            // open, including the event tips, then sends FunctionGuide_CheckView.
            UnityTick.timer.ClearTimer(tick);
            UnityTick.timer.ClearTimer(timeTick);
            UnityTick.timer.ClearTimer(escortCars.tickId);
            GameLog.EltaviaInfo1("关闭计时器");
            Mvc.Close(EscortListView.Name, false);
            Mvc.Close(EscortGoodsHintView.Name, false);
            Mvc.Close(EscortTaskAndRecordView.Name, false);
            Mvc.Close(EscortEventTipsView.Name, false);
            Mvc.Send(NC.FunctionGuide_CheckView, null);
        }

    }
}
