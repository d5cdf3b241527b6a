/*
 * Shows a mission list with a countdown. OnOpen sends the mission request and binds the reply
 * handlers. InitActivityMissionView stores the reply, starts a one-second countdown and fills the
 * list. Each row's button depends on mission status. A click either jumps to the view named by
 * forwardId, when that id is in the MainInterface table, or asks for the reward. The reward reply
 * updates the matching missions' status and re-renders the list.
 */
using Google.Protobuf.Collections;
using FairyGUI;
using game.proto;
using game.fairy;
using game.protocol;
using game.constant;
using game.common;
using com.fentavan.mvc;
using com.fentavan.manager;
using System;
using System.Linq;
using Script.core.u3d.tick;

namespace game
{
    public class ActivityType3View : FairyBaseView<ui.Activity.UI_ActivityType3View, Object, Object>
    {

        public static readonly string Name = typeof(ActivityType3View).FullName;

        /// <summary>
        /// Null until S_ActivityMission arrives; MissonItemRender and GetActiveReward read it.
        /// </summary>
        private ActivityMissionResponse response;

        private ActivityInIconStruct activityData;

        //结束时间戳
        private long endTime = -1;

        /// <summary>
        /// Timer id from DoLoop, cleared in OnClose; -1 before any loop starts.
        /// </summary>
        private int tick = -1;


        public ActivityType3View()
        {
            this.resPath = "ui/Activity";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            ui.Activity.ActivityBinder.BindAll();
            InitContainer(ui.Activity.UI_ActivityType3View.CreateInstance());
            // A mask without the close-on-click flag; OnOpen binds the mask click to
            // OnClickCloseBtn instead.
            this.showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_itemList.itemRenderer = MissonItemRender;
        }

        public override void OnOpen(object param)
        {
            this.activityData = (ActivityInIconStruct)param;
            this.OnClick(container.m_mask.onClick, OnClickCloseBtn);

            SocketRequests.ActivityMission(activityData.activityId);
            this.onCmd(CmdConst.S_ActivityMission, this.InitActivityMissionView);
            this.onCmd(CmdConst.S_ActivityMissionGetReward, this.GetActiveReward);
        }

        private void GetActiveReward(object data)
        {
            var response = (ActivityMissionGetRewardResponse)data;
            // Every mission whose id matches takes the reply's type as its new status, then the
            // whole list is rendered again.
            for (int i = 0; i < this.response.missionList.Count; i++)
            {
                if (this.response.missionList[i].id == response.missionId)
                {
                    this.response.missionList[i].status = response.type;
                }
            }
            this.container.m_itemList.numItems = this.response.missionList.Count;
        }

        private void InitActivityMissionView(object data)
        {
            var response = (ActivityMissionResponse)data;
            this.response = response;
            // TimeComplete returns early while endTime is still -1, so the countdown starts only
            // after this assignment.
            endTime = response.endTime;
            GameLog.CaoInfo1("时间戳：" + endTime);
            TimeComplete();
            // The loop starts only when the mission reply arrives, and its id is stored for
            // OnClose.
            this.tick = UnityTick.timer.DoLoop(1000, TimeComplete, tick);
            // The banner comes from the open parameter, not from the server reply.
            container.m_banner.url = activityData.banner;
            container.m_itemList.numItems = response.missionList.Count;
        }

        private void MissonItemRender(int index, GObject item)
        {
            var data = this.response.missionList[index];
            var btn = FairyILRObject.Cast<ui.Activity.UI_Item3>(item);
            btn.m_desc.text = data.text;
            btn.m_progress.text = $"{data.progress}/{data.progress2}";
            // Rows are reused, so the button, gray state and red dot are reset before each status
            // is applied.
            btn.m_btn.visible = true;
            btn.m_btn.grayed = false;
            btn.m_red.visible = false;
            //0已领取，1未达成，2可领取
            if (data.status == 0)
            {
                // Status 0, claimed: the button stays visible but grayed.
                btn.m_btn.title = "已领取";
                btn.m_btn.icon = UICommonUtils.GetCommonUrl("btn_confirm");
                btn.m_btn.grayed = true;
            }
            else if (data.status == 1)
            {
                // Status 1 with no forwardId hides the button.
                if (data.forwardId == 0)
                {
                    btn.m_btn.visible = false;
                }
                else
                {
                    var isOpen = false;
                    // Linear scan of the MainInterface table; the "前往" button shows only when
                    // forwardId is one of its ids.
                    var mainInterfaceTables = TableManager.GetTable<game.tab.MainInterfaceBean>("MainInterface").Values.ToList();
                    for (int j = 0; j < mainInterfaceTables.Count; j++)
                    {
                        if (mainInterfaceTables[j].id == data.forwardId)
                        {
                            isOpen = true;
                            break;
                        }
                    }
                    if (isOpen)
                    {
                        btn.m_btn.title = "前往";
                        btn.m_btn.icon = UICommonUtils.GetCommonUrl("btn_confirm");
                    }
                    else
                    {
                        btn.m_btn.visible = false;
                    }

                }
            }
            else if (data.status == 2)
            {
                // Status 2, claimable: a different button art and the red dot.
                btn.m_btn.title = "领取";
                btn.m_btn.icon = UICommonUtils.GetCommonUrl("confirmBtn2");
                btn.m_red.visible = true;
            }
            // OnClickItem reads the mission back from the button's data.
            btn.m_btn.data = data;
            btn.m_btn.onClick.Add(this.OnClickItem);
            // The child count is set first so GetChildAt(i) exists. A missing item entry shows a
            // popup and stops filling the remaining rewards.
            btn.m_itemList.numItems = data.rewardList.Count;
            for (int i = 0; i < data.rewardList.Count; i++)
            {
                var reward = data.rewardList[i];
                var rewardItemBtn = FairyILRObject.Cast<ui.Common.UI_AwardItem>(btn.m_itemList.GetChildAt(i));
                var xqItemBean = TableManager.GetXQItemData(reward.itemId);
                if (xqItemBean == null)
                {
                    Mvc.Open(MessagePopupView.Name, "奖励配置错误。");
                    return;
                }
                UICommonUtils.SetAwardItem(rewardItemBtn, xqItemBean.id, reward.itemAmount);
                // Same check as the sign-in view: a type 3 item with equip pos 7 opens an error
                // popup.
                if (xqItemBean.type == 3 && TableManager.GetXQEquipData(xqItemBean.id).pos == 7)
                {
                    Mvc.Open(MessagePopupView.Name, "配置错误,配置了翅膀。");
                }
            }
        }

        /// <summary>
        /// 领奖励和跳转到任务
        /// </summary>
        /// <param name="context">Context.</param>
        private void OnClickItem(EventContext context)
        {
            DotManager.PlayerDot(Script.game.constant.DotConst.custom_task_getBtn);
            // The sender is the row button whose data the renderer set.
            var data = (ActivityMissionStruct)((GObject)context.sender).data;
            //已领取
            if (data.status == 0)
            {
                return;
            }
            //未达成
            else if (data.status == 1)
            {
                //存在转发
                if (data.forwardId != 0)
                {
                    // The same table scan as the renderer; a forwardId not found in the table does
                    // nothing, and status 1 always returns here.
                    var isOpen = false;
                    var mainInterfaceTables = TableManager.GetTable<game.tab.MainInterfaceBean>("MainInterface").Values.ToList();
                    for (int j = 0; j < mainInterfaceTables.Count; j++)
                    {
                        if (mainInterfaceTables[j].id == data.forwardId)
                        {
                            isOpen = true;
                            break;
                        }
                    }
                    if (isOpen)
                    {
                        ViewControlUtils.OpenView(data.forwardId, Name, null);
                    }
                }
                return;
            }
            //领取
            GameLog.WenDebug("发送领奖协议");
            // Reached for status 2 and for any status other than 0 or 1.
            SocketRequests.ActivityMissionGetReward(activityData.activityId, data.id);
        }

        private void TimeComplete()
        {
            if (endTime == -1)
            {
                return;
            }
            TimeSpan ts = TimeUtils.GetCountdownTime(endTime);

            // Days come from whole hours. For example, 50h 5m 7s gives day 2 and hours 50 - 48 =
            // 2, shown as "剩余时间：2天02:05:07".
            int day = Convert.ToInt32(Math.Floor(ts.TotalHours)) / 24;
            //大于等于24小时才显示天数
            if (Math.Floor(ts.TotalHours) >= 24)
            {
                //大于等于30天不显示倒计时
                if (day >= 30)
                {
                    // 30 days or more leaves the text empty.
                    container.m_time.text = "";
                }
                else
                {
                    container.m_time.text = $"剩余时间：{day}天{(Math.Floor(ts.TotalHours) - day * 24).ToString().PadLeft(2, '0')}" + ":" +
                                            $"{Math.Floor((decimal)ts.Minutes).ToString().PadLeft(2, '0')}" + ":" +
                                            $"{Math.Floor((decimal)ts.Seconds).ToString().PadLeft(2, '0')}";
                }
            }
            else
            {
                // Under 24 hours the total hours are shown, padded to two digits, e.g. "05:05:07".
                container.m_time.text = "剩余时间：" + Math.Floor(ts.TotalHours).ToString().PadLeft(2, '0') + ":" +
                                        $"{Math.Floor((decimal)ts.Minutes).ToString().PadLeft(2, '0')}" + ":" +
                                        $"{Math.Floor((decimal)ts.Seconds).ToString().PadLeft(2, '0')}";
            }
        }



        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void OnClickCloseBtn(EventContext context)
        {
            // Closes the host frame as well as this panel.
            Mvc.Close(ActivityMainView.Name);
            this.Close();
        }

        public override void OnClose()
        {
            // Stops the countdown loop started by InitActivityMissionView.
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
