/*
 * Staged recharge activity window. OnOpen loads the PayActivity table, takes its first and last
 * keys as the stage range and picks the stage to show from the player's active002 and status002
 * values. The single button is labelled by stage state and either claims the final reward, reports
 * it as already taken or starts a card recharge with code 5. A claim reply marks the activity as
 * done and closes the window, and a pay status refresh with value 3 reruns the stage selection.
 */
namespace game
{
    using com.fentavan.mvc;
    using com.fentavan.net.socket;
    using FairyGUI;
    using game.constant;
    using game.fairy;
    using game.proto;
    using game.protocol;
    using game.tab;
    using game.ui.Common;
    using game.ui.Pay;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SevenDaysPayView : FairyBaseView<UI_SevenDaysPayView, object, object>
    {
        private int payActivity;
        private int payActivityStatus;
        private int fristActivityId;
        private int lastActivityId;
        private PayActivityBean currentActivity = new PayActivityBean();
        private Dictionary<int, PayActivityBean> payActivityTab = new Dictionary<int, PayActivityBean>();
        public static readonly string Name = typeof(SevenDaysPayView).FullName;

        public SevenDaysPayView()
        {
            base.resPath = "ui/Pay";
            base.layer = com.fentavan.mvc.MvcConst.Windows_Layer;
            base.lv = com.fentavan.mvc.MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            PayBinder.BindAll();
            base.InitContainer(game.ui.Pay.UI_SevenDaysPayView.CreateInstance());
            base.showBgMask(0.8f, 0, 0, 750, 0x536);
            this.BtnOnClick();
            base.OnMvc(NC.PayStatus_refresh, new ListenerMvcEvent(this.PayStatus_refresh));
            base.onCmd(CmdConst.S_GetActiveReward, new CmdResponse(this.S_GetActiveReward));
        }

        public override void OnOpen(object param)
        {
            this.payActivityTab = TableManager.GetTable<PayActivityBean>("PayActivity");
            if (!DB.PayDB.isOpenPayActivityView)
            {
                DB.PayDB.isOpenPayActivityView = true;
                Mvc.Send(NC.MainIcon_RedPoint_Change, 0x66);
            }
            // The first and last stages are taken from the key order of the table dictionary. The
            // table must have at least one row, or the last-index lookup throws.
            List<int> list = payActivityTab.Keys.ToList<int>();
            this.lastActivityId = list[list.Count - 1];
            this.fristActivityId = list[0];
            this.InitData();
        }

        private void S_GetActiveReward(object data)
        {
            // Only a reply of type 5, the code GetAndPayAward sends, sets status002 to 1. The red
            // point update and the close happen for any reply.
            if (((GetActiveRewardResponse) data).type == 5)
            {
                DB.MainDB.configStruct.status002 = 1;
            }
            Mvc.Send(NC.MainIcon_RedPoint_Change, 0x66);
            base.Close();
        }

        private void PayStatus_refresh(object data)
        {
            if (data != null)
            {
                // Other refresh values, and a null value, leave the window unchanged.
                if (Convert.ToInt32(data) == 3)
                {
                    Mvc.Send(NC.MainIcon_RedPoint_Change, 0x66);
                    this.InitData();
                }
            }
        }

        private void BtnOnClick()
        {
            base.OnClick(base.container.m_closeBtn.onClick, new EventCallback1(this.CloseView));
            base.OnClick(base.container.m_payBtn.onClick, new EventCallback1(this.GetAndPayAward));
        }

        private void GetAndPayAward(EventContext context)
        {
            // The button label, written by InitPayView, decides the action. The claim and recharge
            // paths both pass code 5, which S_GetActiveReward checks in its reply.
            if (base.container.m_payBtn.text == "领取")
            {
                SocketRequests.GetActiveReward(0, 5);
            }
            else if (base.container.m_payBtn.text == "已领取")
            {
                Mvc.Open(MessagePopupView.Name, "已领完所有奖励。");
            }
            else
            {
                SocketRequests.RechargeCard("", 5);
            }
        }

        private void CloseView(EventContext context)
        {
            base.Close();
            Mvc.Open(WorldView.Name, null);
        }

        private void InitData()
        {
            this.payActivity = DB.MainDB.configStruct.active002;
            this.payActivityStatus = DB.MainDB.configStruct.status002;
            // active002 of 0 means no stage yet, so the first stage is shown. An intermediate
            // stage with status002 nonzero, or a value past the last key, keeps the previously
            // shown activity; with none shown yet, that stage capped at the last key is shown.
            if (this.payActivity == 0)
            {
                this.currentActivity = TableManager.GetPayActivityData(this.fristActivityId);
            }
            else
            {
                if (this.payActivity < this.lastActivityId)
                {
                    if (this.payActivityStatus == 0)
                    {
                        this.currentActivity = TableManager.GetPayActivityData(this.payActivity);
                    }
                }
                else if (this.payActivity == this.lastActivityId)
                {
                    this.currentActivity = TableManager.GetPayActivityData(this.payActivity);
                }
            }
            // For example, with keys 1 to 7 and active002 of 9, neither branch runs; on a first
            // open the id is still 0, so Min(9, 7) shows stage 7. With active002 of 4 and
            // status002 of 1, stage 4 is shown the same way.
            if (this.currentActivity.id == 0)
            {
                this.currentActivity = TableManager.GetPayActivityData(Math.Min(this.payActivity, this.lastActivityId));
            }
            this.InitPayView();
        }

        private void InitPayView()
        {
            // Page indexes are zero-based from the stage whose id is 0x65, so stage ids must stay
            // consecutive from that value for the pages to line up.
            base.container.m_selectIndex.selectedIndex = this.currentActivity.id - 0x65;
            base.container.m_awardList.itemRenderer = new ListItemRenderer(this.AWardRenderer);
            // The label is set only on the final stage: the claim text, or a grayed claimed text
            // once status002 is 1. Earlier stages keep the button text the UI already had, which
            // GetAndPayAward treats as a recharge.
            if (this.payActivity == this.lastActivityId)
            {
                if (this.payActivityStatus == 1)
                {
                    base.container.m_payBtn.grayed = true;
                    base.container.m_payBtn.text = "已领取";
                }
                else
                {
                    base.container.m_payBtn.text = "领取";
                }
            }
            // The red point is tied to the label, so it shows only when the final reward is
            // claimable.
            base.container.m_redPoint.visible = base.container.m_payBtn.text == "领取";
        }

        private void AWardRenderer(int index, GObject item)
        {
            UI_AwardItem item2 = FairyILRObject.Cast<UI_AwardItem>(item);
        }
    }
}
