/*
 * Shows a first-purchase reward panel whose pay button text also acts as its state: the label
 * decides whether a click starts a recharge, claims the reward or reports it as already taken.
 * OnOpen loads entry 11 of the "Pay" table and renders its reward rows. A PayStatus_refresh notice
 * with status 1 switches the price label to the claim label. A server reward reply with msg 1
 * shows a success popup, reloads the panel and closes it.
 */
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.ui.Common;
using game.ui.Pay;
using Script.game;
using Script.game.constant;
using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// 首充界面
    /// </summary>
    public class FirstPayView : FairyBaseView<UI_FirstPayView, Object, Object>
    {
        public static readonly string Name = typeof(FirstPayView).FullName;

        private ConfigStruct configStruct;

        private game.tab.PayBean payCfg;

        /// <summary>
        /// Reward rows of the loaded table entry; PayArwardRenderer indexes into this list, so
        /// numItems must be set from its Count only after it is assigned.
        /// </summary>
        private List<game.tab.PayInfo01Bean> firstPayAward = new List<game.tab.PayInfo01Bean>();

        public FirstPayView()
        {
            resPath = "ui/Pay";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Tip_Layer;
        }
        public override void Init()
        {
            PayBinder.BindAll();
            InitContainer(UI_FirstPayView.CreateInstance());
            showBgMask(alpha: 0.8f);
            onCmd(CmdConst.S_GetActiveReward, S_GetActiveReward);

            OnMvc(NC.PayStatus_refresh, PayStatus_refresh);
        }

        private void PayStatus_refresh(Object data)
        {
            if (data == null)
            {
                return;
            }

            // Only status 1 acts, and only while the button still shows the price label (money 6
            // gives "￥6"), so an already switched or claimed button is left alone.
            var status = Convert.ToInt32(data);
            if (status == 1)
            {
                if (container.m_payBtn.text == "￥" + payCfg.money)
                {
                    Mvc.Send(NC.MainIcon_RedPoint_Change, 101);
                    container.m_payBtn.text = "领取";
                }
            }
        }

        /// <summary>
        /// 领取奖励
        /// </summary>
        private void S_GetActiveReward(Object data)
        {
            var proto = (GetActiveRewardResponse)data;
            // Any other msg value leaves the panel open and unchanged.
            if (proto.msg == 1)
            {
                Mvc.Open(MessagePopupView.Name, "领取成功。");
                InitFirstPayView();
                Close();
            }
        }


        public override void OnOpen(Object param)
        {
            configStruct = DB.MainDB.configStruct;
            DB.PayDB.isOpenFirstPayView = true;
            Mvc.Send(NC.MainIcon_RedPoint_Change, 101);
            InitFirstPayView();
        }

        private void InitFirstPayView()
        {
            // payCfg must be loaded here before PayStatus_refresh or OpenPayView compare the
            // button text against its money.
            payCfg = TableManager.getData<game.tab.PayBean>("Pay", 11);
            firstPayAward = payCfg.info01;
            container.m_payAwardList.itemRenderer = PayArwardRenderer;
            container.m_payAwardList.numItems = firstPayAward.Count;
            container.m_red.visible = false;

            container.m_payBtn.onClick.Add(OpenPayView);
            container.m_closeBtn.onClick.Add(Close);
        }

        /// <summary>
        /// 充值奖励列表
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void PayArwardRenderer(int index, GObject item)
        {
            UI_AwardItem awardItem = FairyILRObject.Cast<UI_AwardItem>(item);
            game.tab.PayInfo01Bean itemData = firstPayAward[index];
            game.tab.ItemBean itemBean = TableManager.GetItemData(itemData.itemId);
            UICommonUtils.SetAwardItem(awardItem, itemData.itemId, itemData.amount);
        }

        /// <summary>
        /// Each branch compares the button against a literal label; text that matches none of them
        /// makes the click do nothing.
        /// </summary>
        private void OpenPayView()
        {
            if (container.m_payBtn.text == "领取")
            {
                SocketRequests.GetActiveReward(11, 1);
            }
            else if (container.m_payBtn.text == "￥" + payCfg.money)
            {
                SocketRequests.Recharge(101, "");
            }
            else if (container.m_payBtn.text == "已领取")
            {
                Mvc.Open(MessagePopupView.Name, "奖励已领完。");
            }
        }
    }
}
