/*
 * Shows the recharge panel, lists the recharge items and starts a purchase when one is bought.
 * Init wires the buttons and subscribes to two notifications; OnOpen requests player config and
 * fills the panel at once, and PlayerConfig_Refresh refills it later. InitPayList picks the
 * entries from the Pay table, and PayRender draws each row and hooks its buy button to SendPay.
 * SendPay stores the clicked entry in money, and PayStatus_refresh later uses that field to redraw
 * only that row. GetOrderID turns an order response into a platform payment request.
 */
namespace game
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FairyGUI;
    using UnityEngine;
    using game.fairy;
    using game.module.pay;
    using game.protocol;
    using game.proto;
    using game.tab;
    using game.ui.Pay;
    using game.common;
    using game.sdk;
    using com.fentavan.mvc;
    

    public class PayView : FairyBaseView<UI_PayView, object, PayModule>
    {
        /// <summary>
        /// Key passed to Mvc.Open and Close to find this view.
        /// </summary>
        public static readonly string Name = typeof(PayView).FullName;

        public PayView()
        {
            resPath = "ui/Pay";
        }

        /// <summary>
        /// Snapshot of DB.MainDB.configStruct, taken again on each InitData.
        /// </summary>
        private ConfigStruct configStruct;

        #region Model

        /// <summary>
        /// Pay entries shown in the list, in list order; PayRender indexes into it.
        /// </summary>
        private List<PayBean> androidPayCfg;
        /// <summary>
        /// Entry from the last buy click; null until the first click, and read by PayStatus_refresh
        /// and GetOrderID.
        /// </summary>
        private PayBean money;
        private int payItemIndex;
        /// <summary>
        /// Id of the PayGear row whose price matches the last clicked entry.
        /// </summary>
        private int gearId;
        #endregion

        #region Method

        #region 初始化

        public override void Init()
        {
            PayBinder.BindAll();
            InitContainer(UI_PayView.CreateInstance());
            container.m_closeBtn.onClick.Add(CloseView);
            // The nobility button and both red dots start hidden; SetRedPoint later shows the
            // month card dot when needed.
            container.m_nobilityBtn.visible = container.m_nobiRed.visible = container.m_monthCardRed.visible = false;
            container.m_nobilityBtn.onClick.Add(OpenNobilityView);
            container.m_monthCardBtn.onClick.Add(OpenMonthCardView);
            // Both handlers stay subscribed for the view's lifetime, so a payment result or config
            // refresh redraws the panel.
            OnMvc(NC.PayStatus_refresh, PayStatus_refresh);
            OnMvc(NC.PlayerConfig_Refresh, PlayerConfig_Refresh);
        }

        private void PlayerConfig_Refresh(object data)
        {
            InitData();
        }

        private void OpenMonthCardView(EventContext context)
        {
            Mvc.Open(NewMonthCardView.Name);
        }

        private void OpenNobilityView(EventContext context)
        {
            Mvc.Open(NobilityView.Name);
        }

        private void CloseView()
        {
            Close();
            // Closing the panel goes back to the world view.
            Mvc.Open(WorldView.Name);
        }

        #endregion

        /// <summary>
        /// 初始化面板数据
        /// </summary>
        private void InitData()
        {
            configStruct = DB.MainDB.configStruct;
            SetRedPoint();
            InitPayList();
        }

        /// <summary>
        /// 设置月卡红点
        /// </summary>
        private void SetRedPoint()
        {
            var currentTime = TimeUtils.GetCurrentTimestamp();
            var playerConfig = DB.MainDB.playerInfoStruct;
            var configInfo = DB.MainDB.configStruct;
            var allTime = TimeUtils.GetCurrentTimestamp();
            // The dot shows when a card is still active and its reward time has come. With
            // monthCard 1000, the current time 900 and getRewardTime03 800, it shows. The week
            // card follows the same rule with getRewardTime04.
            if ((playerConfig.monthCard > TimeUtils.GetCurrentTimestamp()
                 && configInfo.getRewardTime03 <= currentTime) 
                || (playerConfig.weekCard > TimeUtils.GetCurrentTimestamp()
                && configInfo.getRewardTime04 <= currentTime))
            {
                container.m_monthCardRed.visible = true;
            }
            else
            {
                container.m_monthCardRed.visible = false;
            }
        }


        public override void OnOpen(object param)
        {
            // InitData runs now on cached data and runs again when the PlayerConfig_Refresh
            // notification arrives.
            SocketRequests.PlayerConfig();
            InitData();
        }

        private void PayStatus_refresh(object data)
        {
            if (data == null) return;
            // Only status 1 redraws, and only once a buy click has set money.
            if (Convert.ToInt32(data) == 1 && money != null)
            {
                // Finds the row of the bought entry; if it is not found, payItemIndex keeps its
                // old value.
                for (int i = 0; i < androidPayCfg.Count; i++)
                {
                    if (androidPayCfg[i].id == money.id)
                    {
                        payItemIndex = i;
                    }
                }

                var item = container.m_payItemList.GetChildAt(payItemIndex);
                PayRender(payItemIndex, item);
                SetRedPoint();
            }
        }

        /// <summary>
        /// 初始化充值列表
        /// </summary>
        private void InitPayList()
        {
            var dicconfig = TableManager.GetTable<PayBean>("Pay").Values.ToList();
            androidPayCfg = new List<PayBean>();
            for (int i = 0; i < dicconfig.Count; i++)
            {
                // Keeps entries with channel 2 and Act_id 0, in the order of the table's Values.
                if (dicconfig[i].channel == 2
                    && dicconfig[i].Act_id == 0)
                {
                    androidPayCfg.Add(dicconfig[i]);
                }
            }
            // The renderer is set before numItems because setting numItems is what makes the list
            // build its rows.
            container.m_payItemList.itemRenderer = PayRender;
            container.m_payItemList.numItems = androidPayCfg.Count;
        }

        private void PayRender(int index, GObject item)
        {
            var view = FairyILRObject.Cast<UI_PayItem>(item);
            var moneyCfg = androidPayCfg[index];
            // The recharge count for this entry; zero selects the first-purchase look in
            // UpdataItme.
            var num = DB.PayDB.GetRechargeResult(moneyCfg.id);
            UpdataItme(num, view, moneyCfg);
            view.m_buyBtn.data = moneyCfg;
            // Buy clicks reach SendPay, which reads the entry back from the button's data.
            view.m_buyBtn.onClick.Add(SendPay);
        }

        #region 点击事件

        private void OpenprestigeTips(EventContext context)
        {
            var itemdata = TableManager.GetItemData(5);
        }

        private void SendPay(EventContext context)
        {
            // The clicked button carries its PayBean, set by PayRender.
            money = (PayBean)((GObject)context.sender).data;
            Dictionary<int, PayGearBean> table = TableManager.GetTable<PayGearBean>("PayGear");
            List<int> keys = table.Keys.ToList<int>();

            // If several gears share the price, the last one in key order wins; if none match,
            // gearId keeps its previous value.
            for (int i = 0; i < keys.Count; i++)
            {
                var gear = table[keys[i]];
                if (gear.money == money.money)
                {
                    gearId = gear.id;
                }
            }

            // Payment is started by entry id only.
            PayManager.instance.Pay(money.id);
        }

        /// <summary>
        /// 获得订单id
        /// </summary>
        /// <param name="data"></param>
        private void GetOrderID(object data)
        {
            var response = (SendOrderIdResponse)data;
            var session = Session.GetInstance();

            // The whole entry is sent as one unit, with unit price "1" and count 1. Goods id and
            // name come from the last clicked entry.
            var payment = new PaymentBean
            {
                gameName = Main.ProjectConfig.GameName,
                orderId = response.oid,
                goodsId = money.id.ToString(),
                goodsName = money.name,
                serverName = session.loginServerData.name,
                serverId = session.loginServerData.id.ToString(),
                roleId = DB.MainDB.playerInfoStruct.id,
                roleName = DB.MainDB.playerInfoStruct.name,
                roleLevel = DB.MainDB.playerInfoStruct.roleLv.ToString(),
                unitPrice = "1",
                count = 1
            };

            session.platform.Pay(payment);
        }
        #endregion

        //更新充值项数据
        private void UpdataItme(int num, UI_PayItem view, PayBean moneyCfg)
        {
            // A count of zero shows the info11 reward with controller page 1. Otherwise the info22
            // reward shows with page 0. Each uses the first element.
            if (num == 0)
            {
                view.m_isFirst.selectedIndex = 1;
                view.m_payAward.text = "" + moneyCfg.info11[0].amount;
            }
            else
            {
                view.m_isFirst.selectedIndex = 0;
                view.m_payAward.text = "" + moneyCfg.info22[0].amount;
            }

            view.m_getIcon.url = UICommonUtils.GetItemIconUrl(1);
            // The image names come from the entry's gear: gear 3 gives "chongzhi3" and
            // "icon_chongzhi3".
            view.m_iconImg.url = UICommonUtils.GetPayUrl("chongzhi" + moneyCfg.gear);
            view.m_doubleRewardImg.url = UICommonUtils.GetPayUrl("icon_chongzhi" + moneyCfg.gear);
            view.m_buyBtn.title = "￥" + moneyCfg.money;

        }


        #endregion
    }
}
