/*
 * Buys extra arena challenges. OnOpen reads row 1 of the Jjcsundry table, takes the remaining
 * purchase count from its parameter, compares the price item with the player's inventory and fills
 * the texts. The confirm button sends BuyArenaBattleTimes(0) and the video button sends
 * BuyArenaBattleTimes(1), each only after local checks pass. The S_BuyArenaBattleTimes response
 * stores the ad purchase count in MainDB and closes the window when msg is 1.
 */
using System;
using com.fentavan.mvc;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.BuyChallengeCount;
using Script.core.u3d.tick;
using UnityEngine;
using FairyGUI;
using game.constant;
using game.protocol;

namespace game
{
    public class ArenaChallengeAddTimeView : FairyBaseView<UI_BuyChallengeCountView, MainDB, MainModule>
    {
        public static readonly string Name = typeof(ArenaChallengeAddTimeView).FullName;

        private int lastTime; //剩余购买上限
        private int type; //1为消耗道具不足
        private int remainVideoCount; //剩余看广告购买挑战次数
        private JjcsundryBean arenaSundryCfg;

        public ArenaChallengeAddTimeView()
        {
            resPath = "ui/BuyChallengeCount";
            this.layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            BuyChallengeCountBinder.BindAll();
            InitContainer(UI_BuyChallengeCountView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            
            InitBtns();
            SetPayVisible();
        }

        private void SetPayVisible()
        {
            // Pay group visibility is read once in Init from PayDB.isOpenPay.
            container.m_payGroup.visible = DB.PayDB.isOpenPay;
        }

        private void InitBtns()
        {
            OnClick(container.m_confirmBtn.onClick, BuyChallengeTime);
            OnClick(container.m_videoBtn.onClick, BuyChallengeTimeByVideo);
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        private void BuyChallengeTimeByVideo(EventContext context)
        {
            // The request is blocked locally when the computed video count is zero or less.
            if (remainVideoCount <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "剩余观看广告次数不足。");
                return;
            }
            SocketRequests.BuyArenaBattleTimes(1);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        private void BuyChallengeTime(EventContext context)
        {
            // The item shortage found in OnOpen is checked before the remaining purchase limit.
            if (type == 1)
            {
                Mvc.Open(MessagePopupView.Name, "金币不足。");
                return;
            }

            if (lastTime == 0)
            {
                Mvc.Open(MessagePopupView.Name, "剩余购买次数不足。");
                return;
            }

            SocketRequests.BuyArenaBattleTimes(0);
        }

        public override void OnOpen(object param)
        {
            arenaSundryCfg = TableManager.GetJjcsundryData(1);
            // Convert.ToInt32 accepts numeric or numeric-string parameters. A null parameter gives
            // 0, which then blocks item purchases.
            lastTime = Convert.ToInt32(param);

            // Only the first entry of Challenge_price is used as the cost.
            var costCount = arenaSundryCfg.Challenge_price[0].itemNum;
            var costId = arenaSundryCfg.Challenge_price[0].itemId;
            var costItem = TableManager.GetXQItemData(costId);

            // For example, a cost of 50 with 30 held sets type to 1.
            if (costCount > DB.ItemDB.GetCountByTid(costId))
            {
                type = 1;
            }

            container.m_content.SetVar("value", arenaSundryCfg.Challenge_num.ToString()).FlushVars();
            container.m_remainText.SetVar("remainCount", lastTime.ToString())
                .SetVar("haveCount", arenaSundryCfg.Challenge_oppo_buy.ToString()).FlushVars();

            container.m_costItemCount.text = costCount.ToString();
            
            // For example, Challenge_video 5 and arenaBattleFreeTimes 2 give 3 remaining views.
            // The response handler updates arenaBattleFreeTimes from adTimes.
            remainVideoCount = Math.Abs(arenaSundryCfg.Challenge_video-DB.MainDB.configStruct.arenaBattleFreeTimes);
            container.m_videoText.SetVar("remainCount", remainVideoCount.ToString())
                .SetVar("haveCount", arenaSundryCfg.Challenge_video.ToString()).FlushVars();
            
            container.m_costItemIron.url = UICommonUtils.GetProperty32X32Url(costItem.id);
            // The response handler is registered on every open.
            onCmd(CmdConst.S_BuyArenaBattleTimes, CloseView);
        }

        private void CloseView(object data)
        {
            // adTimes is stored whatever msg is. Only msg 1 shows the success message and closes
            // the window.
            BuyArenaBattleTimesResponse response = data as BuyArenaBattleTimesResponse;
            //更新看广告已购买次数
            DB.MainDB.configStruct.arenaBattleFreeTimes = response.adTimes;
            GameLog.DalrovioDebug("协议返回：" + response.msg);
            if (response.msg == 1)
            {
                Mvc.Open(MessagePopupView.Name, "购买成功。");
                Close();
            }
        }
    }
}
