/*
 * Shows the week and month card panel: each card's immediate, daily and total reward lists, plus
 * one button per card that buys the card, claims today's reward or reports it as already claimed.
 * Init loads both card configs from the pay-month table and wires the buttons, list renderers and
 * three server commands. OnOpen redraws from cached player data and then asks the server for the
 * time. The server handlers update card expiry and last-claim times in the shared DB structs and
 * then call RefreshView. RefreshBtnState sets each button label by comparing those times with
 * curTime, and the click handlers and SetRedPoint later read that label back as the card's state.
 */
namespace game
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.constant;
    using game.fairy;
    using game.proto;
    using game.protocol;
    using game.tab;
    using game.ui.Pay;
    using System.Collections.Generic;

    public class NewMonthCardView : FairyBaseView<UI_MonthCardView, object, object>
    {
        private PayMonthBean weekCardCfg = new PayMonthBean();
        /// <summary>
        /// These four times are copied from the DB structs in RefreshView and compared only against
        /// curTime. A card counts as active while its time is above curTime, and as claimed today
        /// while its claim time is above curTime.
        /// </summary>
        private long _monthCardTime;
        private long _weekCardTime;
        private long _getMonthCardTime;
        private long _getWeekCardTime;
        private PayMonthBean monthCardCfg = new PayMonthBean();
        /// <summary>
        /// The three award list fields are shared by the week and month lists. The renderers index
        /// into whichever list a field holds, so RefreshView points each field at one card's list
        /// just before setting that list's numItems.
        /// </summary>
        public List<PayMonthSumBean> sumAwardList;
        public List<PayMonthImm_obtainBean> immAwardList;
        public List<PayMonthDays_obtainBean> daysAwardList;
        /// <summary>
        /// Holds the last time from S_PullServerTime. On the first open it is still 0 when
        /// RefreshView runs, so any positive expiry or claim time counts as being in the future
        /// until the reply arrives and redraws the buttons.
        /// </summary>
        private long curTime;
        public static readonly string Name = typeof(NewMonthCardView).FullName;

        public NewMonthCardView()
        {
            base.resPath = "ui/Pay";
            base.lv = com.fentavan.mvc.MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            PayBinder.BindAll();
            base.InitContainer(game.ui.Pay.UI_MonthCardView.CreateInstance());
            // Row 10001 supplies the week card and row 10002 the month card. Their award lists
            // feed the renderers, and their pay value becomes the price label.
            this.weekCardCfg = TableManager.GetPayMonthData(10001);
            this.monthCardCfg = TableManager.GetPayMonthData(10002);
            base.OnClick(base.container.m_buyMonthCardBtn.onClick, new EventCallback1(this.BuyAndGetMonthCard));
            base.OnClick(base.container.m_buyWeekCardBtn.onClick, new EventCallback1(this.OnClickWeekCardBtn));
            base.container.m_closeBtn.onClick.Add(new EventCallback1(this.CloseView));
            // The week and month lists of each kind share one renderer, so what a list shows
            // depends on which card's list is in the shared field when its items render.
            base.container.m_weekNowAwardList.itemRenderer = new ListItemRenderer(this.NowAwardItemRenderer);
            base.container.m_weekDayAwardList.itemRenderer = new ListItemRenderer(this.DaysAwardItemRenderer);
            base.container.m_weekTotalAwardList.itemRenderer = new ListItemRenderer(this.TotalAwardItemRenderer);
            base.container.m_monthNowAwardList.itemRenderer = new ListItemRenderer(this.NowAwardItemRenderer);
            base.container.m_monthDayAwardList.itemRenderer = new ListItemRenderer(this.DaysAwardItemRenderer);
            base.container.m_monthTotalAwardList.itemRenderer = new ListItemRenderer(this.TotalAwardItemRenderer);
            base.container.m_payBtn.onClick.Add(new EventCallback1(this.OnClickPayBtn));
            // Each of these server replies writes new state and then redraws the buttons, so the
            // labels stay in step with the stored times.
            base.onCmd(CmdConst.S_GetActiveReward, new com.fentavan.net.socket.CmdResponse(this.S_GetActiveReward));
            base.onCmd(CmdConst.S_PushRechargeCard, new com.fentavan.net.socket.CmdResponse(this.S_PushRechargeCard));
            base.onCmd(CmdConst.S_PullServerTime, new com.fentavan.net.socket.CmdResponse(this.S_PullServerTime));
        }

        public override void OnOpen(object param)
        {
            SocketRequests.PlayerConfig();
            // Clears the open flag and sends the same red point change argument, 0x67, that every
            // handler in this view sends after a state change.
            DB.PayDB.isOpenMonthCardView = false;
            Mvc.Send(NC.MainIcon_RedPoint_Change, 0x67);
            base.OnMvc(NC.PayStatus_refresh, new ListenerMvcEvent(this.PayStatus_refresh));
            // The panel is drawn from cached times before the server time is known. When the time
            // request is answered, S_PullServerTime reruns RefreshBtnState, which can flip a label
            // from price to claim or the reverse.
            this.RefreshView();
            this.RequestServerTime();
        }

        private void RequestServerTime()
        {
            SocketRequests.PullServerTime();
        }

        private void S_PullServerTime(object data)
        {
            // Only the button state is redrawn here; the reward lists do not depend on the time.
            this.curTime = ((PullServerTimeResponse) data).time;
            this.RefreshBtnState();
        }

        private void PayStatus_refresh(object data)
        {
            Mvc.Send(NC.MainIcon_RedPoint_Change, 0x67);
            this.RefreshView();
        }

        private void S_PushRechargeCard(object data)
        {
            PushRechargeCardResponse response = (PushRechargeCardResponse) data;
            // A zero field in the push leaves the stored expiry unchanged, so a push that carries
            // only one card never resets the other.
            if (response.weekCard != 0)
            {
                DB.MainDB.playerInfoStruct.weekCard = response.weekCard;
            }
            if (response.monthCard != 0)
            {
                DB.MainDB.playerInfoStruct.monthCard = response.monthCard;
            }
            Mvc.Send(NC.MainIcon_RedPoint_Change, 0x67);
            this.RefreshView();
        }

        private void OnClickPayBtn(EventContext context)
        {
            Mvc.Open(PayView.Name, null);
        }

        private void S_GetActiveReward(object data)
        {
            GetActiveRewardResponse response = (GetActiveRewardResponse) data;
            // The reply type matches the code the click handlers send: 0x2712 records the month
            // card's claim time (getRewardTime03) and 0x2711 the week card's (getRewardTime04),
            // the same fields RefreshView reads back.
            if (response.type == 0x2712)
            {
                DB.MainDB.configStruct.getRewardTime03 = response.time;
            }
            else if (response.type == 0x2711)
            {
                DB.MainDB.configStruct.getRewardTime04 = response.time;
            }
            this.RefreshView();
            Mvc.Send(NC.MainIcon_RedPoint_Change, 0x67);
        }

        private void RefreshView()
        {
            this._weekCardTime = DB.MainDB.playerInfoStruct.weekCard;
            this._monthCardTime = DB.MainDB.playerInfoStruct.monthCard;
            this._getWeekCardTime = DB.MainDB.configStruct.getRewardTime04;
            this._getMonthCardTime = DB.MainDB.configStruct.getRewardTime03;
            this.immAwardList = this.weekCardCfg.imm_obtain;
            // Setting numItems makes the list render its items through the shared fields. Each
            // field assignment must therefore come before its matching numItems, or that list
            // would show the other card's rewards.
            base.container.m_weekNowAwardList.numItems = this.immAwardList.Count;
            this.daysAwardList = this.weekCardCfg.days_obtain;
            base.container.m_weekDayAwardList.numItems = this.daysAwardList.Count;
            this.sumAwardList = this.weekCardCfg.sum;
            base.container.m_weekTotalAwardList.numItems = this.sumAwardList.Count;
            this.immAwardList = this.monthCardCfg.imm_obtain;
            base.container.m_monthNowAwardList.numItems = this.immAwardList.Count;
            this.daysAwardList = this.monthCardCfg.days_obtain;
            base.container.m_monthDayAwardList.numItems = this.daysAwardList.Count;
            this.sumAwardList = this.monthCardCfg.sum;
            base.container.m_monthTotalAwardList.numItems = this.sumAwardList.Count;
            this.RefreshBtnState();
        }

        private void RefreshBtnState()
        {
            string format;
            base.container.m_buyWeekCardBtn.grayed = false;
            // For example, with curTime 1000, a week card expiring at 5000 and last claimed at 800
            // gets the claim label. A claim time of 1200 gives the claimed-today label and a
            // grayed button, and an expiry of 900 gives the price label.
            if (this._weekCardTime > this.curTime)
            {
                if (this._getWeekCardTime > this.curTime)
                {
                    base.container.m_buyWeekCardBtn.text = "今日已领取";
                    base.container.m_buyWeekCardBtn.grayed = true;
                }
                else
                {
                    base.container.m_buyWeekCardBtn.text = "领取";
                }
            }
            else
            {
                GButton m_buyWeekCardBtn = base.container.m_buyWeekCardBtn;
                // Any label other than the two claim texts sends the click handler to PayManager,
                // so the price text is what marks a card as not yet bought.
                format = string.Format("¥ {0}", this.weekCardCfg.pay);
                m_buyWeekCardBtn.text = format;
            }
            base.container.m_buyMonthCardBtn.grayed = false;
            if (this._monthCardTime > this.curTime)
            {
                if (this._getMonthCardTime > this.curTime)
                {
                    base.container.m_buyMonthCardBtn.grayed = true;
                    base.container.m_buyMonthCardBtn.text = "今日已领取";
                }
                else
                {
                    base.container.m_buyMonthCardBtn.text = "领取";
                }
            }
            else
            {
                GButton m_buyMonthCardBtn = base.container.m_buyMonthCardBtn;
                format = string.Format("¥ {0}", this.monthCardCfg.pay);
                m_buyMonthCardBtn.text = format;
            }
            this.SetRedPoint();
        }

        private void NowAwardItemRenderer(int index, GObject item)
        {
            UI_ChargeAwardItem item2 = FairyILRObject.Cast<UI_ChargeAwardItem>(item);
            PayMonthImm_obtainBean bean = this.immAwardList[index];
            XQItemBean xQItemData = TableManager.GetXQItemData(bean.itemId);
            // When the item id has no row in the XQItem table the icon is left as it was, but the
            // amount is still written.
            if (xQItemData != null)
            {
                item2.m_icon.SetSprite("atlas_items", xQItemData.icon, false);
            }
            item2.m_title.text = bean.amount.ToString();
        }

        private void TotalAwardItemRenderer(int index, GObject item)
        {
            UI_ChargeAwardItem item2 = FairyILRObject.Cast<UI_ChargeAwardItem>(item);
            PayMonthSumBean bean = this.sumAwardList[index];
            XQItemBean xQItemData = TableManager.GetXQItemData(bean.itemId);
            if (xQItemData != null)
            {
                item2.m_icon.SetSprite("atlas_items", xQItemData.icon, false);
            }
            item2.m_title.text = bean.amount.ToString();
        }

        private void DaysAwardItemRenderer(int index, GObject item)
        {
            UI_ChargeAwardItem item2 = FairyILRObject.Cast<UI_ChargeAwardItem>(item);
            PayMonthDays_obtainBean bean = this.daysAwardList[index];
            XQItemBean xQItemData = TableManager.GetXQItemData(bean.itemId);
            if (xQItemData != null)
            {
                item2.m_icon.SetSprite("atlas_items", xQItemData.icon, false);
            }
            item2.m_title.text = bean.amount.ToString();
        }

        private void SetRedPoint()
        {
            // Both dots follow the button labels, so they show only while a card is in its
            // claimable state.
            base.container.m_monthCard_red.visible = base.container.m_buyMonthCardBtn.text == "领取";
            base.container.m_foreverCard_red.visible = base.container.m_buyWeekCardBtn.text == "领取";
            PlayerInfoStruct playerInfoStruct = DB.MainDB.playerInfoStruct;
            ConfigStruct configStruct = DB.MainDB.configStruct;
            // Tracing the branches, m_monthCardRed ends visible exactly when either card is active
            // and not yet claimed today: the month card case is tested first, then the week card
            // case.
            if ((playerInfoStruct.monthCard > this.curTime) && (configStruct.getRewardTime03 <= this.curTime))
            {
                base.container.m_monthCardRed.visible = true;
            }
            else if ((playerInfoStruct.weekCard <= this.curTime) || (configStruct.getRewardTime04 > this.curTime))
            {
                base.container.m_monthCardRed.visible = false;
            }
            else
            {
                base.container.m_monthCardRed.visible = true;
            }
        }

        private void OnClickWeekCardBtn(EventContext context)
        {
            // The label set by RefreshBtnState selects the action, so changing any label text also
            // means changing these comparisons and the ones in SetRedPoint.
            if (base.container.m_buyWeekCardBtn.text == "领取")
            {
                // The reply to this request comes back as S_GetActiveReward with type 0x2711,
                // which stores the week card claim time and redraws the button as claimed.
                SocketRequests.GetActiveReward(0x2711, 0x2711);
            }
            else if (base.container.m_buyWeekCardBtn.text == "今日已领取")
            {
                Mvc.Open(MessagePopupView.Name, "今天已领取过了。");
            }
            else
            {
                PayManager.instance.Pay(0x2711);
            }
        }

        private void BuyAndGetMonthCard(EventContext context)
        {
            if (base.container.m_buyMonthCardBtn.text == "领取")
            {
                // Uses code 0x2712, which S_GetActiveReward maps to the month card's claim time.
                SocketRequests.GetActiveReward(0x2712, 0x2712);
            }
            else if (base.container.m_buyMonthCardBtn.text == "今日已领取")
            {
                Mvc.Open(MessagePopupView.Name, "今天已领取过了。");
            }
            else
            {
                PayManager.instance.Pay(0x2712);
            }
        }

        public override void OnClose()
        {
        }

        private void CloseView(EventContext context)
        {
            base.Close();
            // Closing returns the player to the world view rather than to whichever view opened
            // this one.
            Mvc.Open(WorldView.Name, null);
        }

        private string GetItemName(int itemId)
        {
            ItemBean itemData = TableManager.GetItemData(itemId);
            // Returns an empty string when the item table has no row for the id.
            if (itemData == null)
            {
                return "";
            }
            return itemData.name;
        }

        private class AwardItem
        {
            public int id;
            public int count;
        }
    }
}
