/*
 * Displays a time-limited gift pack described by the IconStruct passed to OnOpen. Its id selects
 * the PaySpeActivity config, which supplies the reward items, the price label and two images named
 * after that id. A one-second loop timer redraws the countdown to serverData.time and closes the
 * view once that moment has passed, and OnClose stops the timer. The pay button hands the id to
 * PayManager. Each PlayerConfig_Refresh notice requests fresh main-page icons and closes the view
 * once a recharge result is recorded for this config id.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.common;
using game.fairy;
using game.proto;
using game.protocol;
using game.ui.Common;
using game.ui.Pay;
using Script.game.constant;
using System;
using System.Collections.Generic;
using com.fentavan.manager;
using Newtonsoft.Json;
using com.fentavan;
using Script.game;
using UnityEngine;

namespace game
{
    /// <summary>
    /// 限时礼包
    /// </summary>
    public class LimitTimeGiftView : FairyBaseView<UI_LimitTimeGiftView, object, object>
    {
        public static readonly string Name = typeof(LimitTimeGiftView).FullName;

        private List<NewItemModel> rewardList = new List<NewItemModel>();

        private IconStruct serverData;

        private game.tab.PaySpeActivityBean cfg;

        /// <summary>
        /// Handle of the loop timer; it is passed back into DoLoop and cleared in OnClose.
        /// </summary>
        private int tick;

        public LimitTimeGiftView()
        {
            resPath = "ui/Pay";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Tip_Layer;
        }

        public override void Init()
        {
            PayBinder.BindAll();
            InitContainer(UI_LimitTimeGiftView.CreateInstance());
            OnMvc(NC.PlayerConfig_Refresh, PlayerConfig_Refresh);
            showBgMaskCanClose(alpha: 0.8f);

            container.m_rewardList.itemRenderer = RewardRender;
            container.m_payBtn.onClick.Add(OnClickPayBtn);
        }

        /// <summary>
        /// 领取按钮点击购买
        /// </summary>
        /// <param name="context"></param>
        private void OnClickPayBtn(EventContext context)
        {
            PayManager.instance.Pay(serverData.id);
        }

        private void PlayerConfig_Refresh(System.Object data)
        {
            SocketRequests.MainPageIcon();
            // cfg is null when no config matched the id, and in that case this handler never
            // closes the view.
            if (cfg != null && DB.PayDB.GetRechargeResult(cfg.id) > 0)
            {
                Close();
            }
        }

        private void RewardRender(int index, GObject item)
        {
            var dta = this.rewardList[index];
            var rewardItem = FairyILRObject.Cast<UI_RewardItem>(item);
            UICommonUtils.SetRewardItem(rewardItem, dta, true);
            // The model is stored on the cell so OnTouchBeginItem can read it back from the event
            // sender.
            rewardItem.data = dta;
            rewardItem.onTouchBegin.Add(OnTouchBeginItem);
        }

        private void OnTouchBeginItem(EventContext context)
        {
            GObject obj = (GObject)context.sender;
            NewItemModel dta = (NewItemModel)((GObject)context.sender).data;
            // Converts the cell's world position into root-local coordinates so the item info
            // popup can be placed beside the touched item.
            Vector2 temVect = UIManager.instance.Root.WorldToLocal(obj.displayObject.gameObject.transform.position);
            ItemInfoArg arg = new ItemInfoArg(dta, temVect);
            Mvc.Open(ItemInfoPopupView.Name, arg);
        }

        public override void OnOpen(object param)
        {
            serverData = (IconStruct)param;
            cfg = TableManager.GetPaySpeActivityData(serverData.id);
            if (cfg != null)
            {
                if (cfg.reward != null)
                {
                    for (int i = 0; i < cfg.reward.Count; i++)
                    {
                        var m = new NewItemModel().SetItemLocalData(cfg.reward[i].Id, cfg.reward[i].amount, "");
                        rewardList.Add(m);
                    }
                }
                container.m_payBtn.title = string.Format("￥{0}", cfg.money);
                // Image names are built from the config id, so id 3 yields "limitTime3" and
                // "limitTimeText3".
                container.m_bg.url = UICommonUtils.GetPayUrl("limitTime" + cfg.id);
                container.m_textImg.url = UICommonUtils.GetPayUrl("limitTimeText" + cfg.id);
            }
            container.m_rewardList.numItems = rewardList.Count;

            tick = Script.core.u3d.tick.UnityTick.timer.DoLoop(1000, RefreshTime, tick);
            // Called once directly so the countdown appears at once, not only after the first
            // one-second tick.
            RefreshTime();
        }

        /// <summary>
        /// 刷新倒计时
        /// </summary>
        private void RefreshTime()
        {
            var curTime = game.common.TimeUtils.GetCurrentTimestamp();
            if (curTime > serverData.time)
            {
                Close();
                return;
            }

            var timeSpan = game.common.TimeUtils.GetCountdownTime(serverData.time);

            // The text is green while serverData.time is more than 60000 ahead of the current
            // timestamp (same units as GetCurrentTimestamp), and red in the last stretch.
            if (curTime + 60000 < serverData.time)
            {
                // Hours use the floored TotalHours so they are not capped at 24: 26 h 3 min 4 s is
                // shown as "26:03:04".
                container.m_time.text = "[color=#00FF00]" + Math.Floor(timeSpan.TotalHours).ToString().PadLeft(2, '0') + ":" + Math
                .Floor((decimal)timeSpan.Minutes).ToString().PadLeft(2, '0') + ":" + Math.Floor((decimal)timeSpan.Seconds).ToString()
                .PadLeft(2, '0') + "后永久消失[/color]";
            }
            else
            {
                container.m_time.text = "[color=#FF3333]" + Math.Floor(timeSpan.TotalHours).ToString().PadLeft(2, '0') + ":" + Math
               .Floor((decimal)timeSpan.Minutes).ToString().PadLeft(2, '0') + ":" + Math.Floor((decimal)timeSpan.Seconds).ToString()
               .PadLeft(2, '0') + "后永久消失[/color]";
            }
        }

        public override void OnClose()
        {
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(tick);
        }
    }
}
