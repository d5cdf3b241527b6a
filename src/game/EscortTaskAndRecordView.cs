/*
 * A window with two tabs: an escort task panel and a log of past and current escorts. The open
 * parameter picks the tab. OnOpen takes the escort state and constants from DB.EscortDB, fills the
 * chosen tab, wires the buttons and loads the quality table. The start, refresh and summon buttons
 * run local checks, then send EscortMissionCheck with 0, 1 or 2. The reply handler writes the
 * result into the shared escort state, redraws the task panel, broadcasts Escort_Updata and closes
 * the window once an escort has a start time. The log is rebuilt from scratch on each update by
 * replaying each run's events to track the cargo ratio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game.proto;
using Script.game.constant;
using UnityEngine;
using FairyGUI;
using game;
using game.common;
using game.constant;
using game.fairy;
using game.module.common;
using game.protocol;
using game.tab;
using game.ui.WorldMap;
using UnityEngine.UI;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI.Utils;

namespace game
{
    /// <summary>
    /// Generic arguments are the generated FairyGUI component and two unused object slots;
    /// container is the UI_EscortTaskAndRecordView instance created in Init.
    /// </summary>
    public class EscortTaskAndRecordView : FairyBaseView<UI_EscortTaskAndRecordView, object, object>
    {
        /// <summary>
        /// Key under which this view is opened and identified, following the same pattern as
        /// MessagePopupView.Name used with Mvc.Open below.
        /// </summary>
        public static readonly string Name = typeof(EscortTaskAndRecordView).FullName;

        /// <summary>
        /// Keeps its last value when a later open passes a null parameter, so the previous tab's
        /// builder runs again.
        /// </summary>
        int      type;         //传入的状态   type为0时是运送任务  1是是运送记录
        EscortWorldInfoResponse   escortInfo;       //世界护送信息
        /// <summary>
        /// Rebuilt on every InitRecordStr call; each entry already ends with a newline added in
        /// SetRecordStrList.
        /// </summary>
        List<string>              messageQueue = new List<string>();    //跑马灯消息队列
        /// <summary>
        /// Replaced only when the DB list is non-empty, so an empty DB list leaves the previously
        /// shown records in place.
        /// </summary>
        List<EscortOldInfoStruct> _oldEscortInfoList = new List<EscortOldInfoStruct>();//昨天的护送记录
        Dictionary<int, EscortQualityBean> escortQualityTab = new Dictionary<int, EscortQualityBean>();  //缓存品质表
        EscortBean                escortCfg; //护送常量
        EscortRouteBean           escortRouteCfg;  //初始路线配置表
        /// <summary>
        /// Keys of escortQualityTab; the entry for the last key is treated as the highest quality
        /// by the summon and refresh checks.
        /// </summary>
        List<int>                 keys = new List<int>();
        EscortQualityBean      escortQualityCfg;  //品质配置表
        EscortRewardBean       escortRewardCfg;   //奖励配置表
        
        public EscortTaskAndRecordView()
        {
            // The resource path, window layer and view level are set before Init runs so the MVC
            // layer knows where to load and place the view.
            resPath = "ui/WorldMap";
            layer = MvcConst.Windows_Layer;
            lv    = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            // Binding runs before CreateInstance so the created component and its children use the
            // generated UI_ classes.
            WorldMapBinder.BindAll();             //绑定资源
            InitContainer(UI_EscortTaskAndRecordView.CreateInstance()); //创建UI容器
            showBgMask(0.8f);                     //显示背景遮罩
            // The reply handler broadcasts Escort_Updata, which this view also listens for, so
            // each reply also rebuilds the log text.
            onCmd(CmdConst.S_EscortMissionCheck, S_EscortMissionCheck);  //世界护送操作
            OnMvc(NC.Escort_Updata,Escort_Updata);             //世界护送数据更新
        }

        void Escort_Updata(object data)
        {
            // Refreshes only the log text; the task panel is redrawn by the reply handler instead.
            escortInfo = DB.EscortDB.escortWorldInfo;
            InitRecordStr();
        }

        void S_EscortMissionCheck(object data)
        {
            // The payload is assumed to be an EscortMissionCheckResponse; any other type throws
            // here.
            EscortMissionCheckResponse escortMission = (EscortMissionCheckResponse)data;
            // Fields are copied into the existing shared object rather than replacing it, so
            // escortInfo and other holders of escortWorldInfo see the new values.
            DB.EscortDB.escortWorldInfo.beanId     = escortMission.beanId;
            DB.EscortDB.escortWorldInfo.id         = escortMission.id;
            DB.EscortDB.escortWorldInfo.quality    = escortMission.quality;
            DB.EscortDB.escortWorldInfo.startTime  = escortMission.startTime;
            DB.EscortDB.escortWorldInfo.list       = escortMission.list;
            DB.EscortDB.escortWorldInfo.rewardId   = escortMission.rewardId;
            DB.EscortDB.escortWorldInfo.endTime    = escortMission.endTime;
            // Only a reply with isRefresh equal to 0 counts as a run, raising both the event total
            // and today's total by one.
            if (escortMission.isRefresh == 0)
            {
                DB.EscortDB.escortWorldInfo.escortTimes += 1;
                DB.EscortDB.escortWorldInfo.escortTimesToday += 1;
            }
            escortInfo = DB.EscortDB.escortWorldInfo;
            escortCfg = DB.EscortDB.escortCfg;
            // Route, quality and reward configs are looked up again from the new beanId and
            // quality before the panel is redrawn.
            InitEscortTaskData();
            Mvc.Send(NC.Escort_Updata,true);
            // A non-zero start time means the escort is under way, so the selection window is
            // closed.
            if (escortMission.startTime != 0L)
            {
                Close();
            }
        }

        public override void OnOpen(object param)
        {
            //参数初始化
            if (param != null)
            {
                // A value other than 0 or 1 still sets the controller index but fills neither tab.
                type = Convert.ToInt32(param);
                container.m_selectedIndex.selectedIndex = type;
            }
            // Both builders below read escortInfo and escortCfg, so these must be set before
            // either is called.
            escortInfo = DB.EscortDB.escortWorldInfo;
            escortCfg  = DB.EscortDB.escortCfg;
            if (type == 0)
            {
                //初始化运送任务UI
                InitEscortTaskData();
            }
            else if(type == 1)
            {
                //初始化记录UI
                InitRecordStr();
            }
            //按钮点击添加
            OnClick(container.m_startBtn.onClick,OnClickstartBtn);                   //点击开始运送
            OnClick(container.m_updataGharryBtn.onClick,OnClickupdataGharryBtn);     //点击刷新品质
            OnClick(container.m_summonBtn.onClick,OnClicksummonBtn);                 //点击召唤奇迹
            container.m_affirmBtn.onClick.Add(Close);                                 //关闭界面
            container.m_closeBtn.onClick.Add(Close);
            // Loaded after the tab is filled; only the button handlers read it, and they need at
            // least one entry or keys[keys.Count - 1] throws.
            escortQualityTab = TableManager.GetTable<EscortQualityBean>("EscortQuality");
            keys = escortQualityTab.Keys.ToList();
        }

        void InitRecordStr()
        {
            messageQueue.Clear();
            // Past runs come from the DB; the current run, if any, is appended after them so it
            // appears last.
            if(DB.EscortDB.oldEscortInfoList.Count > 0) _oldEscortInfoList = DB.EscortDB.oldEscortInfoList;
            if (_oldEscortInfoList.Count > 0)
            {
                for (int i = 0; i < _oldEscortInfoList.Count; i++)
                {
                    List<EscortMissionStruct> missionStructs = _oldEscortInfoList[i].missionList;
                    // Sorting is done in place on the list held by the DB record.
                    missionStructs.Sort(SortConst.EscortEvent);          //排序
                    // Past runs pass their rewards, multiplier and end time, so they get a closing
                    // line; the current run below passes only start time and quality.
                    SetRecordStrList(missionStructs,_oldEscortInfoList[i].startTime,_oldEscortInfoList[i].quality,_oldEscortInfoList[i].rewardList,_oldEscortInfoList[i].multiple,_oldEscortInfoList[i].endTime);
                }
            }
            // The current run is logged only once it has a positive start time.
            if (escortInfo.startTime > 0)
            {
                List<EscortMissionStruct> missionStructs = escortInfo.list;
                missionStructs.Sort(SortConst.EscortEvent);          //排序
                SetRecordStrList(missionStructs, escortInfo.startTime, escortInfo.quality);
            }
            // With no lines the text field keeps whatever it showed before.
            if (messageQueue.Count > 0)InitMessage();
        }
        /// <summary>
        /// 处理跑马灯
        /// </summary>
        void InitMessage()
        {
            // Each queued entry already ends in a newline and another is added here, so entries
            // are separated by a blank line.
            container.m_context.m_text.text = "";
            for (int i = 0; i < messageQueue.Count; i++)
            {
                string message = messageQueue[i];
                container.m_context.m_text.text += message+"\n";

            }
            // Scrolls to the end so the newest entries are visible.
            container.m_context.scrollPane.ScrollBottom();
        }
        /// <summary>
        /// 处理需要记录的文本
        /// </summary>
        /// <param name="eventList">事件列表</param>
        /// <param name="startTIme">开始时间</param>
        /// <param name="quality">品质</param>
        /// <param name="awardList">奖励列表</param>
        /// <param name="multiple">加成</param>
        /// <param name="endTime">结束时间</param>
        void SetRecordStrList(List<EscortMissionStruct> eventList,long startTIme,int quality,List<CongratulationStruct> awardList = null,double multiple = 0,long endTime = 0)
        {
            // Lines for this one run are gathered locally and appended to messageQueue at the end,
            // preserving event order.
            List<string> message = new List<string>();
            // qualityCfg supplies the name and colour used in both the opening and the closing
            // line.
            EscortQualityBean          qualityCfg      = TableManager.GetEscortQualityData(quality);
            string startStr = $"{SetRecordTime(startTIme)} 你接取了护送[color={TableManager.GetEquipQualityTinctData(qualityCfg.tinct).color_value}]{qualityCfg.name}物质[/color]的任务";
            string endStr   = "";
            // Running cargo ratio, where 1.0 is shown as 100%. It starts at 1 and is changed only
            // by the events in this list.
            double escortPro = 1; //货物数量比例
            message.Add(startStr);
            eventList.Sort(SortConst.EscortEvent);  //对任务列表排序
            for (int i = 0; i < eventList.Count; i++) 
            {
                // An id of -1 marks interference by another player; isSuccess 1 means no loss, 0
                // means a loss, and any other value adds no line.
                if (eventList[i].id == -1)    //护送阶段,战斗事件
                {
                    string str = "";
                    if (eventList[i].isSuccess == 1)
                    {
                        str = $"{SetRecordTime(startTIme+eventList[i].time)} 你成功防住了{eventList[i].name}的干扰，物资数量没有损失";
                    }
                    else if (eventList[i].isSuccess == 0)
                    {
                        // Loss is plunder_floors but the ratio never drops below floors. Example
                        // with plunder_floors 0.1 and floors 0.5: 1 becomes 0.9, while 0.55 would
                        // give 0.45, which is below 0.5, so it is set to 0.5.
                        if (escortPro - escortCfg.plunder_floors < escortCfg.floors)
                        {
                            escortPro = escortCfg.floors;
                        }
                        else
                        {
                            escortPro = escortPro - escortCfg.plunder_floors;
                        }
                        str = $"{SetRecordTime(startTIme+eventList[i].time)} 玩家[color=#B81F1D]{eventList[i].name}[/color]阴险的干扰了你的物资护送，物资数量损失[color=#B81F1D]{escortCfg.plunder_floors*100:F0}%[/color]，你现在的物资数量为[color=#0E8621]{escortPro*100:F0}%[/color]";
                    }
                    if(str != "")message.Add(str);
                }
                else if(eventList[i].status != -1)   //护送阶段，事件
                {
                    string str = "";
                    EscortRandeventBean eventCfg =  TableManager.GetEscortRandeventData(eventList[i].id);
                    if (eventCfg.type != 0)
                    {
                        switch (eventList[i].isSuccess)
                        {
                            case 1:
                                // The ratio is updated before the text is built. Example: 0.9 plus
                                // yespro1 0.05 gives 0.95, shown as a 5% change and 95% cargo.
                                escortPro += eventCfg.yespro1;
                                // A zero change gets the "no change" wording instead of a
                                // percentage.
                                if ((eventCfg.yespro1 * 100) != 0)
                                {
                                    str = $"{SetRecordTime(startTIme+eventList[i].time)} 你遇到了{eventCfg.name}，{eventCfg.yesinfo}，货物数量增加[color=#0E8621]{eventCfg.yespro1*100:F0}%[/color]，你现在的物资数量为[color=#0E8621]{escortPro*100:F0}%[/color]";
                                }
                                else
                                {
                                    str = $"{SetRecordTime(startTIme+eventList[i].time)} 你遇到了{eventCfg.name}，{eventCfg.yesinfo}，货物数量没有变化，你现在的物资数量为[color=#0E8621]{escortPro*100:F0}%[/color]";
                                }
                                break;
                            case 0:
                                // Same handling as the success case, using the failure ratio and
                                // failure text from the event config.
                                escortPro += eventCfg.nopro;
                                if ((eventCfg.nopro * 100) != 0)
                                {
                                    str = $"{SetRecordTime(startTIme+eventList[i].time)} 你遇到了{eventCfg.name}，{eventCfg.noinfo}，货物数量增加[color=#0E8621]{eventCfg.nopro*100:F0}%[/color]，你现在的物资数量为[color=#0E8621]{escortPro*100:F0}%[/color]";
                                }
                                else
                                {
                                    str = $"{SetRecordTime(startTIme+eventList[i].time)} 你遇到了{eventCfg.name}，{eventCfg.noinfo}，货物数量没有变化，你现在的物资数量为[color=#0E8621]{escortPro*100:F0}%[/color]";
                                }
                                break;
                        }
                    }
                    if(str != "")message.Add(str);
                }
            }
            string doubleStr = "";
            // The closing line is written only when multiple, endTime and awardList are all set,
            // which holds for past runs passed from InitRecordStr.
            if (multiple != 0 && endTime != 0 && awardList != null)
            {
                for (int i = 0; i < awardList.Count; i++)
                {
                    // Rewards are joined with commas, each as a coloured amount followed by the
                    // item name from the item table.
                    if (i > 0) doubleStr += ",";
                    doubleStr += $"[color=#0E8621]{awardList[i].itemAmount}[/color]{TableManager.GetItemData(awardList[i].itemId).name}";
                }

                // The cargo shown here comes from the stored multiple, not from the escortPro
                // replayed above.
                endStr = $"{SetRecordTime(endTime)}  你成功护送[color={TableManager.GetEquipQualityTinctData(qualityCfg.tinct).color_value}]{qualityCfg.name}物质[/color]" +
                         $"{$"到达终点，额外获得[color=#0E8621]{escortCfg.fullper*100:f0}%[/color]物资！物资数量现有[color=#0E8621]{multiple*100:f0}%[/color]，你获得了报酬{doubleStr}\n———————————————————————"}"; 
            }
            if(endStr != "")message.Add(endStr);
            // Every line gets a trailing newline before it joins the shared queue.
            for (int i = 0; i < message.Count; i++)
            {
                string str = message[i]; 
                str += "\n";
                messageQueue.Add(str);
            }
        }
        /// <summary>
        /// 设置时间
        /// </summary>
        /// <param name="time"></param>
        string SetRecordTime(long time)
        {
            // Event times are offsets added to the run's start time by the callers; the result is
            // formatted as zero-padded hours and minutes, e.g. 9:05 becomes "09:05".
            System.DateTime dateTime = TimeUtils.GetTime(time);
            int minute = dateTime.Minute;
            int hour   = dateTime.Hour;
            string mt = minute < 10 ? "0" + minute : minute.ToString();
            return (hour < 10 ? "0" + hour : hour.ToString()) + ":" + mt;
        }

        /// <summary>
        /// Checks run in order: settlement closed, runs used, already top quality, cost item; only
        /// if all pass is request type 2 sent.
        /// </summary>
        void OnClicksummonBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.onekey_legendBtn);
            if (DB.EscortDB.IsEscortClose())
            {
                Mvc.Open(MessagePopupView.Name,"运送物资结算时间中");
                return;
            }
            // Today's count is compared against escortCfg.escort here.
            if (escortInfo.escortTimesToday >= escortCfg.escort)
            {
                Mvc.Open(MessagePopupView.Name, "您已没有护送次数");
                return;
            }
            if (escortInfo.quality == escortQualityTab[keys[keys.Count - 1]].id)
            {
                Mvc.Open(MessagePopupView.Name, "当前已是传说品质");
                return;
            }
            // When short of the cost item and that item is id 2, the request is still sent if the
            // player holds more of item 1 than the cost; otherwise a hint for the missing item is
            // shown.
            if (DB.BagDB.GetAmountByTID(escortCfg.legend[0].itemid) < escortCfg.legend[0].num)
            {
                if (escortCfg.legend[0].itemid == 2 && DB.BagDB.GetAmountByTID(1) > escortCfg.legend[0].num)
                {
                    SocketRequests.EscortMissionCheck(2);
                    return;
                }
                HintPreView.GetInstance().Show(escortCfg.legend[0].itemid);
                return;
            }
            SocketRequests.EscortMissionCheck(2);
        }
        /// <summary>
        /// Same sequence as summon, but today's count is replaced by the event total and request
        /// type 1 is sent.
        /// </summary>
        void OnClickupdataGharryBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.refresh_MaterialsBtn);
            if (DB.EscortDB.IsEscortClose())
            {
                Mvc.Open(MessagePopupView.Name,"运送物资结算时间中");
                return;
            }
            if (escortInfo.quality == escortQualityTab[keys[keys.Count - 1]].id)
            {
                Mvc.Open(MessagePopupView.Name, "已是最高品质");
                return;
            }
            if (escortInfo.escortTimes >= escortCfg.escort)
            {
                Mvc.Open(MessagePopupView.Name, "您已没有护送次数");
                return;
            }
            if (DB.BagDB.GetAmountByTID(escortCfg.rushs[0].itemid) < escortCfg.rushs[0].num)
            {
                if (escortCfg.rushs[0].itemid == 2 && DB.BagDB.GetAmountByTID(1) > escortCfg.rushs[0].num)
                {
                    SocketRequests.EscortMissionCheck(1);
                    return;
                }
                HintPreView.GetInstance().Show(escortCfg.rushs[0].itemid);
                return;
            }
            SocketRequests.EscortMissionCheck(1);
        }
        /// <summary>
        /// Only checks run here; the window closes later in the reply handler, when the server
        /// returns a start time.
        /// </summary>
        void OnClickstartBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.begin_escortBtn);
            if (DB.EscortDB.IsEscortClose())
            {
                Mvc.Open(MessagePopupView.Name,"运送物资结算时间中");
                return;
            }
            // The event total is limited by escort and today's count by dayescort, each with its
            // own alert.
            if (escortInfo.escortTimes >= escortCfg.escort)
            {
                AlertView.GetInstance().Show("本次活动的护送次数已用完！", null);
                return;
            }
            if (escortInfo.escortTimesToday >= escortCfg.dayescort)
            {
                AlertView.GetInstance().Show("今日的护送次数已用完！", null);
                return;
            }
            // Starting is refused while the world bag is reported full.
            if (BagHelper.SetWorldBagFull())
            {
                Mvc.Open(MessagePopupView.Name,"背包已满，请先清理背包。");
                return;
            }
            SocketRequests.EscortMissionCheck(0);
        }
        /// <summary>
        /// The task bean's route id leads to the route config, the current quality to the quality
        /// config, and the role level to the reward config.
        /// </summary>
        void InitEscortTaskData()
        {
            int routeTable    = TableManager.GetEscortTaskData(escortInfo.beanId).route;
            escortRouteCfg    = TableManager.GetEscortRouteData(routeTable);
            escortQualityCfg  = TableManager.GetEscortQualityData(escortInfo.quality);
            escortRewardCfg   = TableManager.GetEscortRewardData(DB.MainDB.playerInfoStruct.roleLv);
            UpdataEscortTaskView();
        }

        void UpdataEscortTaskView()
        {
            // Reloaded so the counters drawn below match the shared state.
            escortInfo = DB.EscortDB.escortWorldInfo;
            // Without a route config nothing on the task panel is updated.
            if (escortRouteCfg == null)
            {
                return;
            }
            if (escortQualityCfg != null)
            {
                var tinctCfg = TableManager.GetEquipQualityTinctData(escortQualityCfg.tinct);
                container.m_goodsQualityText.text = "物资品质:" + "[color=" + tinctCfg.color_value + "]" +
                                                    escortQualityCfg.name + "[/color]";
            }
            // The task panel always shows full cargo; losses appear only in the log.
            container.m_goodsNumText.text = "物资数量:[color=#0E8621]100%[/color]";
            container.m_goodsLvText.text  = $"物资等级:[color=#0E8621]{DB.MainDB.playerInfoStruct.roleLv}[/color]";
            if (escortRewardCfg != null && escortQualityCfg != null)
            {
                // Expected reward is base amount times quality profit; e.g. 5000 times 1.5 shows
                // "7500", and 20000 times 1.5 shows "3.0万".
                double num = escortRewardCfg.escort_num * escortQualityCfg.profit;
                container.m_predictObtainText.text = $"预计获得:" +
                                                     $"[img]{UICommonUtils.GetCommonUrl(escortRewardCfg.escort_item)}[/img]" +
                                                     $"[color=#0E8621]{GetNumStr(num)}[/color]";
            }
            int start  = escortRouteCfg.start;
            int finish = escortRouteCfg.finish;
            // The route line is set only when both map entries exist, otherwise the previous text
            // stays.
            if (TableManager.GetWorldMapData(start) != null &&
                TableManager.GetWorldMapData(finish) != null)
            {
                container.m_escortWayText.text =
                    $"护送路线:[color=#B81F1D]{TableManager.GetWorldMapData(start).name}→{TableManager.GetWorldMapData(finish).name}[/color]";
            }
            container.m_escortTimeText.text   = $"护送时间:[color=#0E8621]{escortRouteCfg.time}分钟[/color]";
            container.m_updataExpendText.text =
                $"[img]{UICommonUtils.GetCommonUrl(escortCfg.rushs[0].itemid)}[/img]{escortCfg.rushs[0].num}";
            container.m_summonExpendText.text =
                $"[img]{UICommonUtils.GetCommonUrl(escortCfg.legend[0].itemid)}[/img]{escortCfg.legend[0].num}";
            // Shows remaining runs today over the daily limit; e.g. dayescort 3 with 1 used shows
            // "2/3".
            container.m_updataNumText.text =  $"今日次数：{escortCfg.dayescort - escortInfo.escortTimesToday}/{escortCfg.dayescort}";
            container.m_escortNumText.text =  $"本次活动进行护送：{escortInfo.escortTimes}";
            // Five loaders named gray1 to gray5; the one matching the current quality gets the
            // coloured image and the rest get grey images, so a quality outside 1 to 5 leaves all
            // five grey.
            for (int i = 1; i <= 5; i++)
            {
                GLoader gLoader = container.GetChild($"gray{i}").asLoader;
                if (i != escortInfo.quality)
                {
                    gLoader.url = UICommonUtils.GetWorldMap($"goods_gray{i}");
                }
                else
                {
                    gLoader.url = UICommonUtils.GetWorldMap($"goods_{i}");
                }
            }
        }
        /// <summary>
        /// Values of 10000 or more are shown in units of 万 with one decimal, e.g. 12345 gives
        /// "1.2万"; smaller values use the default double text.
        /// </summary>
        string GetNumStr(double num)
        {
            if (num >= 10000)
            {
                return $"{num / 10000d:F1}万";
            }
            else
            {
                return num + "";
            }
        }
    }
}
