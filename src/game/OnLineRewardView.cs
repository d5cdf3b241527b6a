/*
 * Lists the online-time reward tiers from DB.MainDB.onLineRewardsInfo and lets the player claim
 * those whose required time has passed. OnOpen renders one row per config entry. While any tier is
 * still unclaimed, it also starts a one-second loop that re-renders the list, so countdowns and
 * states follow the stored online duration. Each row's button carries its tier id. GetReward
 * records a tracking dot for ids 1 to 6 and sends the claim request. The reply adds the id to the
 * claimed set, redraws, and signals the main icon once every tier is claimed.
 */
using System;
using System.Collections.Generic;
using Script.game.constant;
using Assets.Script.game;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using UnityEngine;
using UnityEngine.UI;
using game.ui.Common;
using game.ui.OnLineReward;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net;
using com.fentavan.net.socket;
using Script.core.u3d.tick;
using Script.game;

/// <summary>
/// 在线礼包
/// </summary>
namespace game
{
    public class OnLineRewardView : FairyBaseView<UI_OnLineRewardView, object, object>
    {
        public static readonly string Name = typeof(OnLineRewardView).FullName;

        private int tick;
        private List<game.tab.OnlineReBean> cfgData;
        public OnLineRewardView()
        {
            resPath = "ui/OnLineReward";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            OnLineRewardBinder.BindAll();
            InitContainer(UI_OnLineRewardView.CreateInstance());
            showBgMask(0.8f);
            container.m_closeBtn.onClick.Add(Close);
            container.m_itemList.itemRenderer = TaskRender;
            onCmd(CmdConst.S_DrawOnlineRewards, S_DrawOnlineRewards);
        }

        /// <summary>
        /// 领取奖励 回调
        /// </summary>
        /// <param name="data"></param>
        private void S_DrawOnlineRewards(System.Object data)
        {
            DrawOnlineRewardsResponse proto = (DrawOnlineRewardsResponse)data;

            // An id already in drawIds is not added again, so a repeated reply cannot inflate the
            // claimed count checked below.
            if (!DB.MainDB.onLineRewardsInfo.netData.drawIds.Contains(proto.id))//处理已经领取了返回
            {
                if (proto.status == 1)//1 表示领取成功，0失败
                {
                    DB.MainDB.onLineRewardsInfo.netData.drawIds.Add(proto.id);
                }
            }

            container.m_itemList.numItems = cfgData.Count;
            // Compares claimed ids against config entries: with 6 tiers and 6 claimed ids,
            // MainIcon_Change is sent.
            if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Count >= DB.MainDB.onLineRewardsInfo.cfgData.Count)
            {
                Mvc.Send(NC.MainIcon_Change);
            }
        }

        private void TaskRender(int index, GObject item)
        {
            UI_TaskItem taskItem = FairyILRObject.Cast<UI_TaskItem>(item);
            game.tab.OnlineReBean cfgData = this.cfgData[index];
            taskItem.m_desc.text = cfgData.title;
            // Mode index 2 marks a claimed tier and 1 a claimable one; any other tier shows its
            // remaining time instead.
            if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Contains(cfgData.id))
            {
                //显示领取红色
                taskItem.m_mode.selectedIndex = 2;
            }
            else if (DB.MainDB.onLineRewardsInfo.duration >= cfgData.time * 1000)
            {
                //显示领取绿色
                taskItem.m_mode.selectedIndex = 1;
            }
            else //剩余时间
            {
                // cfgData.time is in seconds and duration in milliseconds, matching the TimeSpan
                // millisecond argument: time 300 with duration 120000 leaves 180000 ms, shown as
                // "00:03:00".
                var timeSpan = new TimeSpan(0, 0, 0, 0, cfgData.time * 1000 - DB.MainDB.onLineRewardsInfo.duration);
                taskItem.m_time.text = Math.Floor(timeSpan.TotalHours).ToString().PadLeft(2, '0') + ":" + Math.Floor((decimal)timeSpan.Minutes).ToString().PadLeft(2, '0') + ":" + Math.Floor((decimal)timeSpan.Seconds).ToString().PadLeft(2, '0');
            }


            // Reward icons are added only while the row's inner list is empty, so re-rendering the
            // same row every second does not duplicate them.
            if (taskItem.m_itemList.numItems == 0)
            {
                for (var award = 0; award < cfgData.reward.Count; award++)
                {
                    var awardItem = FairyILRObject.Cast<UI_AwardItem>(taskItem.m_itemList.AddItemFromPool());
                    UICommonUtils.SetAwardItem(awardItem, cfgData.reward[award].itemid, cfgData.reward[award].num);
                }
            }
            taskItem.m_btn.data = cfgData.id;
            taskItem.m_btn.onClick.Add(GetReward);
        }

        /// <summary>
        /// 领取
        /// </summary>
        /// <param name="context"></param>
        private void GetReward(EventContext context)
        {
            // The tier id comes from the button data set in TaskRender.
            var id = Convert.ToInt32(((GObject)context.sender).data);
            //领取协议发送
            if (id == 1)
            {
                DotManager.PlayerDot(DotConst.Online_rewards1Btn);
            }
            else if (id == 2)
            {
                DotManager.PlayerDot(DotConst.Online_rewards5Btn);
            }
            else if (id == 3)
            {
                DotManager.PlayerDot(DotConst.Online_rewards10Btn);
            }
            else if (id == 4)
            {
                DotManager.PlayerDot(DotConst.Online_rewards15Btn);
            }
            else if (id == 5)
            {
                DotManager.PlayerDot(DotConst.Online_rewards30Btn);
            }
            else if (id == 6)
            {
                DotManager.PlayerDot(DotConst.Online_rewards45Btn);
            }
            // Ids outside 1 to 6 skip the tracking dot but still send the claim request.
            SocketRequests.DrawOnlineRewards(id);
        }

        public override void OnOpen(object param)
        {
            cfgData = DB.MainDB.onLineRewardsInfo.cfgData;
            container.m_itemList.numItems = cfgData.Count;
            // No timer is started when every tier is already claimed.
            if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Count < DB.MainDB.onLineRewardsInfo.cfgData.Count)
            {
                tick = UnityTick.timer.DoLoop(1000, RefreshOnlineTime, tick);
            }
        }

        private void RefreshOnlineTime()
        {
            // Resetting numItems sends every row through TaskRender again, which reads the current
            // stored duration.
            container.m_itemList.numItems = cfgData.Count;
        }

    }
}
