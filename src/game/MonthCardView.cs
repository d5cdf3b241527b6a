/*
 * Shows the month card screen: it lets the player buy the card, claim its reward, or be told the
 * reward was already claimed. Init binds the UI package, builds the container and loads the
 * pay-month and pay-video rows 1 and 11. It then copies the card and claim timestamps from
 * DB.MainDB into fields and wires the buttons. Server reward responses and pay-status
 * notifications both refresh those fields through InitData and re-send the main-icon red-point
 * change. The main button picks its action from its current label text.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Pay;
using Script.core;
using Script.core.u3d.tick;
using System;
using System.Linq;

namespace game
{
    public class MonthCardView : FairyBaseView<UI_MonthCardView, Object, Object>
    {
        #region Field

        /// <summary>
        /// Other views are opened by passing their Name to Mvc.Open, and this full type name plays
        /// the same role for this view.
        /// </summary>
        public static readonly string Name = typeof(MonthCardView).FullName;

        /// <summary>
        /// Recharge type code sent to RechargeCard to buy the one-day experience card.
        /// </summary>
        private const int RechargeTypeOneDayExperience = 4;

        /// <summary>
        /// Millisecond timestamps measured from the Unix epoch, compared against the current time
        /// computed the same way; InitData refreshes them from DB.MainDB.
        /// </summary>
        private long _monthCardTime = 0;
        private long _foreverCardTime = 0;
        private long _getMonthCardTime = 0;
        private long _getForeverCardTime = 0;
        private long _advFree = 0;
        private PayMonthBean payMonthCfg = new PayMonthBean();
        private PayMonthBean payForeverCfg = new PayMonthBean();
        private PayVideoBean onePayVideoCfg = new PayVideoBean();
        private PayVideoBean foreverPayVideoCfg = new PayVideoBean();

        private int tickId = -1;
        #endregion

        #region 构造和初始化
        public MonthCardView()
        {
            resPath = "ui/Pay";
            lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            // The bindings are registered before CreateInstance so the created component can
            // resolve its bound classes.
            PayBinder.BindAll();
            InitContainer(UI_MonthCardView.CreateInstance());

            payMonthCfg = TableManager.GetPayMonthData(1);
            payForeverCfg = TableManager.GetPayMonthData(11);
            onePayVideoCfg = TableManager.GetPayVideoData(1);
            foreverPayVideoCfg = TableManager.GetPayVideoData(11);

            InitData();
            BtnOnClick();

            // Both subscriptions end in InitData, so the view reflects server state after a
            // purchase or a claim.
            onCmd(CmdConst.S_GetActiveReward, S_GetActiveReward);
            OnMvc(NC.PayStatus_refresh, PayStatus_refresh);
        }

        public override void OnOpen(Object param)
        {
            Mvc.Send(NC.MainIcon_RedPoint_Change, MainIconEnum.月卡);
        }

        /// <summary>
        /// 购买成功
        /// </summary>
        /// <param name="data"></param>
        private void PayStatus_refresh(object data)
        {
            if (data == null)
                return;

            // Convert.ToInt32 throws if the payload is not numeric; statuses other than the two
            // month-card kinds are ignored.
            var type = System.Convert.ToInt32(data); // PayStatusEnum

            if (type == PayStatusEnum.月卡tq || type == PayStatusEnum.超值月卡)
            {
                Mvc.Send(NC.MainIcon_RedPoint_Change, MainIconEnum.月卡);
                InitData();
            }
        }

        /// <summary>
        /// 领取奖励
        /// </summary>
        /// <param name="data"></param>
        private void S_GetActiveReward(object data)
        {
            var rep = (GetActiveRewardResponse)data;

            // rep.type selects which claim time is stored: 月卡 goes to getRewardTime03 and 超值月卡
            // goes to getRewardTime04. Other types only trigger the refresh.
            if (rep.type == RewardTypeEnum.月卡)
                DB.MainDB.configStruct.getRewardTime03 = rep.time;
            if (rep.type == RewardTypeEnum.超值月卡)
                DB.MainDB.configStruct.getRewardTime04 = rep.time;

            InitData();

            Mvc.Send(NC.MainIcon_RedPoint_Change, MainIconEnum.月卡);
        }

        private void InitData()
        {
            // Snapshot from DB.MainDB, then redraw, so handlers must update DB before calling
            // this.
            _monthCardTime = DB.MainDB.playerInfoStruct.monthCard;
            _getMonthCardTime = DB.MainDB.configStruct.getRewardTime03;
            _getForeverCardTime = DB.MainDB.configStruct.getRewardTime04;
            _advFree = DB.MainDB.playerInfoStruct.advFree;

            InitMonthCardView();
        }

        private void InitMonthCardView()
        {
        }

        /// <summary>
        /// 设置当前可领取红点
        /// </summary>
        private void SetRedPoint()
        {
            // The red dot depends on the exact label text, so it shows only while the button reads
            // "领取".
            container.m_monthCard_red.visible = container.m_buyMonthCardBtn.text == "领取";

            var rewardList = DB.MainDB.nobilityDrawDic;
            var t = DateTime.Now;
            t = t.ToUniversalTime();
            // 621355968000000000 is the tick count of 1970-01-01 UTC. Dividing the difference by
            // 10000 converts 100 ns ticks to milliseconds since the epoch.
            long time = (t.Ticks - 621355968000000000) / 10000;
            bool isRewardRed = false;

            // Any level whose flag is false marks a pending reward. Only if none is pending does
            // the code fall back to whether getRewardTime02 has been reached.
            var levelList = rewardList.Keys.ToList();
            for (int i = 0; i < levelList.Count; i++)
            {
                if (!rewardList[levelList[i]])
                {
                    isRewardRed = true;
                    break;
                }
            }
            if (!isRewardRed)
            {
                if (time >= DB.MainDB.configStruct.getRewardTime02)
                {
                    isRewardRed = true;
                }
            }
        }

        private void UpdataTime()
        {
            var t = DateTime.Now;
            t = t.ToUniversalTime();
            long sec = (t.Ticks - 621355968000000000) / 10000;//精确到毫秒
            // Remaining whole seconds, for example an _advFree 5000 ms ahead of now gives 5. Once
            // it falls below 1, the timer is cleared.
            long time = (_advFree - sec) / 1000;
            var min = new TimeSpan(0, 0, (int)time);
            if (time < 1)
            {
                UnityTick.timer.ClearTimer(tickId);
            }
        }

        /// <summary>
        /// 购买体验卡
        /// </summary>
        /// <param name="context"></param>
        private void BuyOneDayExperience(EventContext context)
        {
            // The order id is left empty and the type is the one-day experience code.
            SocketRequests.RechargeCard("", RechargeTypeOneDayExperience);
        }
        #endregion

        private void InitPastDeuDay()
        {
            var t = DateTime.Now;
            t = t.ToUniversalTime();
            long time = (t.Ticks - 621355968000000000) / 10000;//精确到毫秒
            long allTime = _monthCardTime - time;
            int dayTime = 1000 * 60 * 60 * 24;
            // Integer division truncates: 172,800,000 ms remaining / 86,400,000 gives 2 days, and
            // an expired card gives zero or a negative value.
            var day = allTime / dayTime;
        }

        #region 回调事件
        private void BtnOnClick()
        {
            OnClick(container.m_buyMonthCardBtn.onClick, BuyAndGetMonthCard);
            container.m_closeBtn.onClick.Add(CloseView);
        }

        private void OpenPayView(EventContext context)
        {
            Mvc.Open(PayView.Name);
        }

        private void OpenNobilityView(EventContext context)
        {
            Mvc.Open(NobilityView.Name);
        }

        private void BuyNoAdvertising(EventContext context)
        {
            SocketRequests.RechargeCard("", RechargeTypeEnum.超值月卡);
        }

        /// <summary>
        /// 购买/领取 永久卡
        /// </summary>
        /// <param name="context"></param>
        private void BuyAndGetLifelongCard(EventContext context)
        {
        }

        private void BuyAndGetMonthCard(EventContext context)
        {
            // A label that matches none of the three texts makes the click do nothing.
            if (container.m_buyMonthCardBtn.text == "购买")
            {
                SocketRequests.RechargeCard("", RechargeTypeEnum.购买月卡);
            }
            else if(container.m_buyMonthCardBtn.text == "领取")
            {
                // The claim result comes back through S_GetActiveReward, which stores the claim
                // time and refreshes the view.
                SocketRequests.GetActiveReward(0, RewardTypeEnum.月卡);
            }
            else if(container.m_buyMonthCardBtn.text == "已领取")
            {
                Mvc.Open(MessagePopupView.Name, "今天已领取过了。");
            }
        }
        #endregion

        public override void OnClose()
        {
            // The timer is cleared here as well, so the tick callback stops when the view closes
            // before the countdown ends.
            UnityTick.timer.ClearTimer(tickId);
        }

        private void CloseView(EventContext context)
        {
            // The view closes first, and then the world view is opened in its place.
            Close();
            Mvc.Open(WorldView.Name);
        }

        private string GetItemName(int itemId)
        {
            ItemBean bean = TableManager.GetItemData(itemId);
            // A missing item row yields an empty name instead of an exception.
            if (bean == null)
                return "";
            return bean.name;
        }
    }
}
