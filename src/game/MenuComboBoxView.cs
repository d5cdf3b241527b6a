/*
 * Builds the main screen's two collapsible icon bars from DB.MainDB.MainIconList: each entry goes
 * into a left or right list by its type and its Functionopen table row, and FairyGUI item
 * renderers draw each button's icon, title, red dot and optional countdown. OnOpen draws once,
 * subscribes to icon, red-point and online-reward notifications, and requests server time, whose
 * reply sets curTime and redraws. Two one-second loops keep the bars current: tick redraws the
 * online-reward button, and activityTick redraws countdowns and rebuilds both lists when one ends.
 * Clicks open an activity view or the view named in the main-interface table.
 */
namespace game
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using com.fentavan;
    using com.fentavan.manager;
    using com.fentavan.mvc;
    using com.fentavan.net.socket;
    using FairyGUI;
    using game.common;
    using game.constant;
    using game.fairy;
    using game.model;
    using game.proto;
    using game.protocol;
    using game.tab;
    using game.ui.MenuComboBox;
    using Script.core.u3d.tick;
    using Script.game.constant;
    using Debug = UnityEngine.Debug;

    public class MenuComboBoxView : FairyBaseView<UI_MenuComboBoxView, object, object>
    {
        public static readonly string Name = typeof(MenuComboBoxView).FullName;

        /// <summary>
        /// Entries shown in the left bar, rebuilt by InitMainIcon and read by index in
        /// LeftMenuItemRenderer, so its order after sorting is the on-screen order.
        /// </summary>
        private List<IconStruct> leftIconList;

        /// <summary>
        /// Entries shown in the right bar; SetOnlineTime looks up the online-reward icon's position
        /// here to redraw just that button.
        /// </summary>
        private List<IconStruct> rightIconList;

        /// <summary>
        /// Timer id of the one-second online-reward loop run by SetOnlineTime; OnClose clears it.
        /// </summary>
        private int tick;

        /// <summary>
        /// 活动倒计时
        /// </summary>
        private int activityTick;

        /// <summary>
        /// Server time from the last PullServerTime reply; it stays 0 until that reply arrives, so
        /// the month and week card checks in SetConfigIcon compare against 0 before then.
        /// </summary>
        private long curTime;

        public MenuComboBoxView() : base()
        {
            this.leftIconList = new List<IconStruct>();
            this.rightIconList = new List<IconStruct>();
            // Resource package loaded by the base view, plus the stacking level and the main top
            // layer the view is shown in.
            this.resPath = $"ui/MenuComboBox";
            lv = MvcConst.View_Lv_0;
            this.layer = MvcConst.Main_Top_Layer;
        }

        public override void Init()
        {
            // Binders are registered before CreateInstance so the created container is built from
            // the generated UI_ component classes.
            MenuComboBoxBinder.BindAll();
            // Both item renderers are assigned here, before InitMainIcon first sets numItems,
            // because each numItems assignment calls the renderer once per item index.
            InitContainer(UI_MenuComboBoxView.CreateInstance());
            // 左边菜单
            container.m_left.m_list.itemRenderer = this.LeftMenuItemRenderer;
            // 右边菜单
            container.m_right.m_list.itemRenderer = this.RightMenuItemRenderer;
        }

        /// <summary>
        /// 在线奖励
        /// </summary>
        /// <param name="data"></param>
        void OnlineRewardInfo_Refresh(object data)
        {
            // Restarts the online-reward loop when new info arrives; a duration of -1 also keeps
            // the online-reward icon out of the right bar in InitMainIcon, so no timer is started
            // for it.
            if (DB.MainDB.onLineRewardsInfo != null && DB.MainDB.onLineRewardsInfo.duration != -1)
            {
                tick = UnityTick.timer.DoLoop(1000, this.SetOnlineTime, tick);
            }
        }

        public override void OnOpen(object param)
        {
            // Draws both bars at once from whatever MainIconList already holds, before the server
            // time reply arrives.
            MainIcon_Change(null);
            this.onCmd(CmdConst.S_PullServerTime, S_PullServerTime);
            // Icon changes and red-point changes both lead to a full rebuild through
            // MainIcon_Change.
            this.OnMvc(NC.MainIcon_Change, this.MainIcon_Change);
            this.OnMvc(NC.MainIcon_RedPoint_Change, this.MainIcon_Change);
            this.OnMvc(NC.OnlineRewardInfo_Refresh, this.OnlineRewardInfo_Refresh);
            // Same start condition as OnlineRewardInfo_Refresh, for online-reward info that was
            // loaded before the view opened.
            if (DB.MainDB.onLineRewardsInfo != null && DB.MainDB.onLineRewardsInfo.duration != -1)
            {
                tick = UnityTick.timer.DoLoop(1000, this.SetOnlineTime, tick);
            }

            // The reply is handled by S_PullServerTime, registered above before the request is
            // sent.
            SocketRequests.PullServerTime();
        }

        private void S_PullServerTime(object data)
        {
            var result = (PullServerTimeResponse)data;
            // Stored for the month and week card red-dot test, then everything is redrawn so that
            // test uses the new time.
            curTime = result.time;
            MainIcon_Change(null);
        }

        private void SetOnlineTime()
        {
            // Stops once the elapsed duration passes the last reward time by more than 1000; e.g.
            // with maxTime 600000 the loop ends when duration exceeds 601000.
            if (DB.MainDB.onLineRewardsInfo.duration > DB.MainDB.onLineRewardsInfo.maxTime + 1000)
            {
                UnityTick.timer.ClearTimer(tick);
                return;
            }

            var list = DB.MainDB.MainIconList;
            // Finds the online-reward entry (id 16) in MainIconList; the last match wins, and with
            // no match the fresh IconStruct is not in rightIconList, so nothing is redrawn below.
            var iconStruct = new IconStruct();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id == 16)
                {
                    iconStruct = list[i];
                }
            }

            // The position in rightIconList is also the child index in the right GList, because
            // that list's numItems was set from rightIconList's count.
            var index = rightIconList.IndexOf(iconStruct);
            if (index != -1)
            {
                // When every configured reward has been drawn, a full rebuild drops the icon
                // (InitMainIcon skips id 16 in that case); otherwise only this one button is
                // re-rendered to refresh its red dot.
                if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Count >= DB.MainDB.onLineRewardsInfo.cfgData.Count)
                {//1.领取5个，隐藏图标
                    MainIcon_Change(null);
                }
                else
                {
                    var item = container.m_right.m_list.GetChildAt(index);
                    this.RightMenuItemRenderer(index, item);
                }
            }

            ////2.已经领取5个隐藏图标
            if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Count >= DB.MainDB.onLineRewardsInfo.cfgData.Count)
            {
                // Checked again after the redraw: the loop ends when all rewards are drawn or the
                // time window has passed, whether or not the icon was on screen.
                UnityTick.timer.ClearTimer(tick);
            }
            else if (DB.MainDB.onLineRewardsInfo.duration > DB.MainDB.onLineRewardsInfo.maxTime + 1000)
            {////3.超过最后一个时间点时候清除
                UnityTick.timer.ClearTimer(tick);
            }
        }

        /// <summary>
        /// 服务器与客户端统一的图标配置表和
        /// 已经开启解锁的功能图标自定义活动图标
        /// </summary>
        private void InitMainIcon()
        {
            // Rebuilds both lists from scratch on every call; type 1 entries go left directly,
            // every other entry is placed by its Functionopen row, and entries with no row are
            // dropped.
            var list = DB.MainDB.MainIconList;
            leftIconList.Clear();
            rightIconList.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == 1)
                {
                    leftIconList.Add(list[i]);
                }
                else
                {
                    FunctionopenBean funcBean = TableManager.GetFunctionopenData(list[i].id);
                    if (funcBean != null)
                    {
                        if (funcBean.Act_type == 1 && list[i].time == 0)
                        {//1表示运营活动但是没有配置时间为0时候跳过，不能参加
                            continue;
                        }

                        // 入口布局，1-左上；2-左下；3-右
                        if (funcBean.icon_area == 2)
                        {
                            // The cumulative sign-in icon (id 18) shows only while login award
                            // data exists, the last day's drawStatus is not 1, and the journey
                            // minutiaId has passed the trigger of TD task 1.
                            if (funcBean.id == 18)
                            {
                                if (DB.ActivityDB.loginAwardNetData != null)
                                {
                                    var lastState = DB.ActivityDB.loginAwardNetData.drawStatus[DB.ActivityDB.loginAwardNetData.drawStatus.Length - 1];
                                    // 最后一天状态，为1表示已领取，为全领取
                                    if (lastState != 1 && DB.MainDB.journeyInfo.minutiaId > TableManager.GetTDTasksData(1).trigger)
                                    {
                                        leftIconList.Add(list[i]);
                                    }
                                }
                            }
                            else
                            {
                                leftIconList.Add(list[i]);
                            }
                        }
                        else if (funcBean.icon_area == 3)
                        {
                            // Id 106 never goes in the right list; icon_area values other than 2
                            // and 3 add the entry to neither list.
                            if (funcBean.id != 106)
                            {
                                ///进入5次领取完
                                if (funcBean.id == 16 && DB.MainDB.onLineRewardsInfo.netData != null)
                                {
                                    // Online reward (id 16) is left out when its duration is -1 or
                                    // all configured rewards are drawn; other right-area ids are
                                    // added without further checks.
                                    if (DB.MainDB.onLineRewardsInfo.duration == -1)
                                    {
                                        continue;
                                    }

                                    ///已经领取5个隐藏图标
                                    if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Count >= DB.MainDB.onLineRewardsInfo.cfgData.Count)
                                    {
                                        continue;
                                    }
                                }

                                rightIconList.Add(list[i]);
                            }
                        }
                    }
                }
            }

            // Sorting and setting numItems happen in these two calls, which re-run the item
            // renderers for every button.
            RefreshLeftIconList();
            RefreshRightIconList();
        }

        /// <summary>
        /// 刷新左活动菜单
        /// </summary>
        private void RefreshLeftIcon()
        {
            // Runs once a second on activityTick; number counts left buttons still counting down,
            // and decides below whether the loop keeps running.
            int number = 0;
            for (int i = 0; i < container.m_left.m_list.numChildren; i++)
            {
                var item = container.m_left.m_list.GetChildAt(i).Cast<UI_FuncBtn>();
                // Buttons drawn by SetActivityIcon hold an ActivityMainView.Arg rather than an
                // IconStruct, so only config icons are checked here.
                if (item.data != null && item.data is IconStruct)
                {
                    var iconStruct = (IconStruct)item.data;
                    var info = TableManager.GetFunctionopenData(iconStruct.id);
                    if (info != null && info.Act_type == 1 && iconStruct.time > 0)
                    {
                        var curtime = TimeUtils.GetCurrentTimestamp();
                        // An ended activity is removed from MainIconList and both lists are
                        // rebuilt, which re-renders every button.
                        if (curtime > iconStruct.time)
                        {
                            UnityTick.timer.ClearTimer(activityTick);
                            item.m_mask.visible = false;
                            item.m_time.visible = false;
                            DB.MainDB.MainIconList.Remove(iconStruct);
                            InitMainIcon();
                        }
                        else
                        {
                            number++;
                            item.m_mask.visible = true;
                            item.m_time.visible = true;
                            // Hours come from TotalHours, so a span of 26 h 5 min 3 s reads
                            // 26:05:03 instead of wrapping at a day; minutes and seconds are each
                            // padded to two digits.
                            var dif = TimeUtils.GetCountdownTime(iconStruct.time);
                            // Green while more than 60 * 1000 timestamp units remain, red within
                            // that last stretch; the colour is written as UBB markup in the text.
                            if (curtime + 60 * 1000 < iconStruct.time)
                            {
                                item.m_time.text = "[color=#00FF00]" + Math.Floor(dif.TotalHours).ToString().PadLeft(2, '0') + ":" +
                                               Math.Floor((decimal)dif.Minutes).ToString().PadLeft(2, '0') + ":" +
                                               Math.Floor((decimal)dif.Seconds).ToString().PadLeft(2, '0') + "[/color]";
                            }
                            else
                            {
                                item.m_time.text = "[color=#FF3333]" + Math.Floor(dif.TotalHours).ToString().PadLeft(2, '0') + ":" +
                                             Math.Floor((decimal)dif.Minutes).ToString().PadLeft(2, '0') + ":" +
                                             Math.Floor((decimal)dif.Seconds).ToString().PadLeft(2, '0') + "[/color]";
                            }
                        }
                    }
                }
            }

            //没有倒计时的活动停止倒计时处理
            if (number == 0)
            {
                // With no countdown left the loop stops and the lists are rebuilt once more.
                UnityTick.timer.ClearTimer(activityTick);
                InitMainIcon();
            }
        }

        /// <summary>
        /// 刷新左菜单
        /// </summary>
        private void RefreshLeftIconList()
        {
            // Sorted with SortConst.IconSort before numItems is set, since the renderer reads
            // leftIconList by index.
            leftIconList.Sort(SortConst.IconSort);
            // The whole bar is hidden when it has no entries.
            container.m_left.visible = leftIconList.Count > 0;
            container.m_left.m_list.numItems = leftIconList.Count;
            container.m_left.m_list.ResizeToFit();
            // The arrow button carries its own bar as data so the shared SetMenuState handler
            // knows which bar to toggle.
            container.m_left.m_upwardIcon.data = container.m_left;
            container.m_left.m_upwardIcon.onClick.Add(this.SetMenuState);
        }

        /// <summary>
        /// 刷新右菜单
        /// </summary>
        private void RefreshRightIconList()
        {
            // Same steps as RefreshLeftIconList, applied to the right bar.
            rightIconList.Sort(SortConst.IconSort);
            container.m_right.visible = rightIconList.Count > 0;
            container.m_right.m_list.numItems = rightIconList.Count;
            container.m_right.m_list.ResizeToFit();
            container.m_right.m_upwardIcon.data = container.m_right;
            container.m_right.m_upwardIcon.onClick.Add(this.SetMenuState);
        }

        private void MainIcon_Change(object data)
        {
            // Nothing is rebuilt while the icon list is empty, leaving the bars as last drawn.
            if (DB.MainDB.MainIconList.Count == 0)
            {
                return;
            }

            var dependList = new List<int>();
            // The rebuild waits for DB.MainDB.configStruct, which the month-card and pay-activity
            // red dots in SetConfigIcon read.
            if (DB.MainDB.configStruct != null)
            {
                //解决繁育之路无法开启问题
                //繁育之路：103 =  > = 7级  例子中的后置任务声明
                if (!dependList.Contains(104))
                {
                    InitMainIcon();
                }
                else if (DB.TaskDB.sevenDayModels.Count > 0)
                {
                    InitMainIcon();
                }
            }
        }

        /// <summary>
        /// 设置菜单状态
        /// </summary>
        /// <param name="context"></param>
        private void SetMenuState(EventContext context)
        {
            // The sender is the arrow button whose data RefreshLeftIconList or
            // RefreshRightIconList set to its bar.
            var menuBar = ((GObject)context.sender).data.Cast<UI_MenuBar>();
            var index = menuBar.m_stageControl.selectedIndex;
            // Flips the bar's stageControl page between 0 and 1 on each click.
            menuBar.m_stageControl.selectedIndex = index == 0 ? 1 : 0;
            // Relations make the background stretch and the arrow move with the list's bottom
            // edge; they are added again on every click.
            menuBar.m_bg.AddRelation(menuBar.m_list, RelationType.BottomExt_Bottom);
            menuBar.m_upwardIcon.AddRelation(menuBar.m_list, RelationType.Bottom_Bottom);
        }

        ///右菜单
        private void RightMenuItemRenderer(int i, GObject item)
        {
            // Called by the GList for each index when numItems is set; i indexes rightIconList, so
            // the list must be refreshed whenever rightIconList changes.
            var iconItem = item.Cast<UI_FuncBtn>();
            var serverData = rightIconList[i];
            iconItem.data = serverData;
            // Type 0 entries come from the function table and get SetConfigIcon; any other type is
            // drawn as an activity entry.
            if (serverData.type == 0)
            {
                this.SetConfigIcon(serverData, iconItem);
            }
            else
            {
                this.SetActivityIcon(serverData, iconItem);
            }
        }

        private void SetConfigIcon(IconStruct serverData, UI_FuncBtn view)
        {
            // Icon path and title come from the Functionopen row; only type 0 entries reach here,
            // and InitMainIcon adds those only when that row exists.
            view.m_effect.visible = true;
            var id = serverData.id;
            var tabData = TableManager.GetFunctionopenData(id);
            view.icon = "icons/functionImg/btnIcon/" + tabData.icon;
            view.title = tabData.name;
            // Set rather than Add, so a re-rendered button keeps exactly one click handler.
            view.onClick.Set(this.OpenConfigView);

            view.m_time.text = "";
            // Red dots below are decided per id; most branches return as soon as they have set it.
            if (id == 104)
            {
                // Seven-day goals: red when any model has isRed set; with no models m_red is left
                // as it was.
                var sevenDayModels = DB.TaskDB.sevenDayModels;
                var list = sevenDayModels.Keys.ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    if (sevenDayModels[list[i]].isRed == true)
                    {
                        view.m_red.visible = true;
                        break;
                    }
                    else
                    {
                        view.m_red.visible = false;
                    }
                }
            }
            if (id == 105)
            {
                // Red until the hero rank race popup has been opened.
                view.m_red.visible = !DB.MainDB.isOpenHeroRankRacePopupView;
            }
            if (id == 106)
            {
                // Hides the whole button, not just the dot, while showHeroRankAchievement is
                // false.
                view.visible = DB.MainDB.showHeroRankAchievement;
                view.m_red.visible = DB.MainDB.showHeroRankAchievement;
            }
            //首冲
            if (id == 101)
            {
                // First pay (101) and discount gift (202) dots are bound to the red-point manager
                // instead of being set here.
                RedPointManager.BindingGameObject(RedPointPaths.FirstPay, view.m_red);
            }

            //在线奖励
            if (id == 16)
            {
                // Online reward returns before the later checks whatever the outcome; with a -1
                // duration the dot keeps its previous state.
                if (DB.MainDB.onLineRewardsInfo != null)
                {
                    if (DB.MainDB.onLineRewardsInfo.duration == -1)
                    {
                        return;
                    }

                    var onLineRewardsInfo = DB.MainDB.onLineRewardsInfo;
                    ///已经领取5个隐藏图标
                    if (onLineRewardsInfo.netData.drawIds.Count >= onLineRewardsInfo.cfgData.Count)
                    {
                        view.m_red.visible = false;
                        return;
                    }
                    else
                    {
                        ///有红点直接显示
                        if (onLineRewardsInfo.isHaveReward)
                        {
                            view.m_red.visible = true;
                            return;
                        }

                        view.m_red.visible = false;
                        return;
                    }
                }
            }

            //月卡
            if (id == 103)
            {
                var playerInfo = DB.MainDB.playerInfoStruct;
                var configStruct = DB.MainDB.configStruct;
                // Red when monthCard is later than curTime and getRewardTime03 is not, or the same
                // holds for weekCard with getRewardTime04, or isOpenMonthCardView is set; e.g.
                // monthCard 2000, getRewardTime03 1500, curTime 1800 gives red.
                if (playerInfo.monthCard > curTime && configStruct.getRewardTime03 <= curTime
                    || (playerInfo.weekCard > curTime && configStruct.getRewardTime04 <= curTime)
                    || DB.PayDB.isOpenMonthCardView)
                {
                    view.m_red.visible = true;
                }
                else
                {
                    view.m_red.visible = false;
                }

                return;
            }

            //跳跳组
            if (id == 102)
            {
                // Key list of the PayActivity table; its last key is compared with active002
                // below.
                var list = TableManager.GetTable<PayActivityBean>("PayActivity").Keys.ToList();
                var configData = DB.MainDB.configStruct;
                if (DB.PayDB.isOpenPayActivityView == false)
                {
                    // Before the pay activity view has been opened, red unless active002 equals
                    // the last key and status002 is 1.
                    view.m_red.visible = configData.active002 != list[list.Count - 1] || configData.status002 != 1;
                    return;
                }

                // After it has been opened, red only when status002 is 0 and active002 is
                // non-zero.
                if (configData.status002 == 0 && configData.active002 != 0)
                {
                    view.m_red.visible = true;
                }
                else
                {
                    view.m_red.visible = false;
                }

                return;
            }

            ///累计签到
            if (id == 18)
            {
                var data = DB.ActivityDB.loginAwardNetData;
                // Red when the drawStatus entry at data.index is 0.
                view.m_red.visible = data.drawStatus[data.index] == 0;
                return;
            }

            ///通行证
            if (id == 201)
            {
                view.m_red.visible = DB.BattleOrderDB.HasCanGetAward();
                return;
            }

            ///超值礼包
            if (id == 202)
            {
                RedPointManager.BindingGameObject(RedPointPaths.DiscountsGift, view.m_red);
            }

            // Timed activities 401–405 are compared with the entry's own end time; an ended one is
            // removed and both lists rebuilt.
            if (id == 401
                || id == 402
                || id == 403
                || id == 404
                || id == 405)
            {
                var curtime = TimeUtils.GetCurrentTimestamp();
                if (curtime > serverData.time)
                {
                    UnityTick.timer.ClearTimer(activityTick);
                    view.m_mask.visible = false;
                    view.m_time.visible = false;
                    // The ended icon leaves MainIconList, which InitMainIcon rebuilds both lists from.
                    DB.MainDB.MainIconList.Remove(serverData);
                    InitMainIcon();
                    return;
                }

                // Starts the one-second countdown loop only if it is not already running, so all
                // such icons share one activityTick.
                if (!UnityTick.timer.HasTimer(activityTick))
                {
                    //处理有倒计时的处理
                    activityTick = UnityTick.timer.DoLoop(1000, this.RefreshLeftIcon, activityTick);
                }

                view.m_mask.visible = true;
                view.m_time.visible = true;
                // Same HH:MM:SS formatting and green/red switch as RefreshLeftIcon.
                var timespan = TimeUtils.GetCountdownTime(serverData.time);
                if (curtime + 60 * 1000 < serverData.time)
                {
                    view.m_time.text = "[color=#00FF00]" + Math.Floor(timespan.TotalHours).ToString().PadLeft(2, '0') + ":" +
                                       Math.Floor((decimal)timespan.Minutes).ToString().PadLeft(2, '0') + ":" +
                                       Math.Floor((decimal)timespan.Seconds).ToString().PadLeft(2, '0') + "[/color]";
                }
                else
                {
                    view.m_time.text = "[color=#FF3333]" + Math.Floor(timespan.TotalHours).ToString().PadLeft(2, '0') + ":" +
                                       Math.Floor((decimal)timespan.Minutes).ToString().PadLeft(2, '0') + ":" +
                                       Math.Floor((decimal)timespan.Seconds).ToString().PadLeft(2, '0') + "[/color]";
                }
            }
        }

        private void LeftMenuItemRenderer(int i, GObject item)
        {
            // Mask and time are hidden first so a button that showed a countdown for another entry
            // starts clean; SetConfigIcon shows them again for timed ids.
            var iconItem = item.Cast<UI_FuncBtn>();
            var serverData = leftIconList[i];
            iconItem.data = serverData;
            iconItem.m_mask.visible = false;
            iconItem.m_time.visible = false;
            if (serverData.type == 0)
            {
                this.SetConfigIcon(serverData, iconItem);
            }
            else
            {
                this.SetActivityIcon(serverData, iconItem);
            }
        }

        private void SetActivityIcon(IconStruct data, UI_FuncBtn view)
        {
            view.m_effect.visible = true;
            view.icon = data.icon;
            view.title = data.name;
            view.m_red.visible = false;
            view.m_time.text = "";
            // Replaces the IconStruct set by the renderer with the argument ActivityMainView
            // expects, taking the first element of data.list.
            view.data = new ActivityMainView.Arg() { iconData = data, activityData = data.list[0] };
            view.onClick.Set(this.OpenActivityView);
        }

        private void OpenActivityView(EventContext context)
        {
            // The data was set by SetActivityIcon, so this cast matches activity buttons only.
            var arg = (ActivityMainView.Arg)((GObject)context.sender).data;
            Mvc.Open(ActivityMainView.Name, arg);
        }

        private void OpenConfigView(EventContext context)
        {
            // Config buttons keep the IconStruct set by the renderer as their data.
            var senderData = (IconStruct)((GObject)context.sender).data;
            if (senderData == null)
            {
                return;
            }

            var tabData = TableManager.GetFunctionopenData(senderData.id);
            if (tabData == null)
            {
                return;
            }

            ///1.维度玩法
            var functionId = tabData.openView;
            // openView ids 21 and 36 only record a tracking dot here; the view itself opens below.
            if (functionId == 21)
            {
                DotManager.PlayerDot(DotConst.Days_goalBtn);
            }
            else if (functionId == 36)
            {
                ///2.在线奖励
                DotManager.PlayerDot(DotConst.Online_rewardsBtn);
            }

            // Analytics by icon id; 203 also opens the discount gift view at once and still goes
            // on to the main-interface lookup.
            if (senderData.id == 201)
            {
                AnalysisManager.instance.Send("HD_TXZ_RK");
            }
            else if (senderData.id == 202)
            {
                AnalysisManager.instance.Send("HD_THHD_RK");
            }
            else if (senderData.id == 203)
            {
                AnalysisManager.instance.Send("HD_JJLP");
                Mvc.Open(NewDiscountsGiftView.Name, 3);
            }

            // The main-interface row maps openView to a view name; with no row nothing opens.
            var mainData = TableManager.GetMainInterfaceData(functionId);
            if (mainData == null)
            {
                return;
            }

            //处理使用礼包面板后设置关闭按钮
            if (mainData.viewName == "game.HeroRankAchievePopupView")
            {
                // The hero rank achievement entry sends a reward request instead of opening a
                // view.
                game.protocol.SocketRequests.GetHeroAward();
                Debug.LogError("执行了OpenConfigView");
                return;
            }
            else if (mainData.viewName == "game.LimitTimeGiftView")
            {
                // The limited-time gift view receives the clicked IconStruct as its argument.
                Mvc.Open(mainData.viewName, senderData);
                return;
            }

            Mvc.Open(mainData.viewName);
            if (mainData.viewName == HeroRankRacePopupView.Name)
            {
                // Resetting numItems re-runs RightMenuItemRenderer for every right button,
                // redrawing their red dots after this view opens.
                this.container.m_right.m_list.numItems = this.rightIconList.Count;
            }
        }

        public override void OnClose()
        {
            GameLog.WenDebug("关闭了");
            // Stops the online-reward loop when the view closes.
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
