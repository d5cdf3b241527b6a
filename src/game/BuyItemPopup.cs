/*
 * A popup for buying a fixed amount of item 10, priced by the purchase count so far. Init reads
 * the amount and a per-purchase price list from the first row of the "ASundry" table, and
 * subscribes UpdataView to the S_RecoverWarWand command. OnOpen and every later S_RecoverWarWand
 * refresh the shown cost and reward and set curPrice. The buy button reads curPrice to choose
 * between sending the request directly, asking for confirmation first, or showing a hint.
 */
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.utils;
using FairyGUI;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Journey;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
    public class BuyItemPopup : game.fairy.FairyBaseView<ui.Common.UI_BuyItemPopup, object, object>
    {
        public static readonly string Name = typeof(BuyItemPopup).FullName;
        private int buyCount;
        /// <summary>
        /// Holds one price per purchase, indexed by DB.MainDB.restWarWandBuyCount, so its length is
        /// also the total number of purchases shown in the tip.
        /// </summary>
        private List<ASundryWarWand_priceBean> prices;
        /// <summary>
        /// Set only by UpdataView and read by OnClickBuyBtn, so the buy button relies on OnOpen
        /// having refreshed the view first.
        /// </summary>
        private ASundryWarWand_priceBean curPrice;
        public BuyItemPopup()
        {
            this.resPath = "ui/Journey";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(ui.Common.UI_BuyItemPopup.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

            // Only the first row is used, so an empty table throws here.
            List<ASundryBean> asundryList = TableManager.GetTable<ASundryBean>("ASundry").Values.ToList<ASundryBean>();
            buyCount = asundryList[0].buy_warWand;
            prices = asundryList[0].warWand_price;

            // Refreshes after the server answers a purchase, so the next price and the remaining
            // count move on.
            onCmd(CmdConst.S_RecoverWarWand, UpdataView);
            container.m_closeBtn.onClick.Add(Close);
            container.m_buyBtn.onClick.Add(OnClickBuyBtn);
        }

        public override void OnOpen(object param)
        {
            UpdataView(null);
        }

        private void UpdataView(object data)
        {
            int restTimes = DB.MainDB.restWarWandBuyCount;
            // The purchase count must be within 0 to prices.Count - 1, or this index throws.
            curPrice = prices[restTimes];
            NewItemModel costItem = new NewItemModel();
            costItem.SetItemLocalData(curPrice.id, curPrice.count, "");
            UICommonUtils.SetRewardItem(container.m_costItem, costItem, true);
            container.m_costNum.text = DB.ItemDB.GetCountByTid(curPrice.id).ToString();

            NewItemModel rewardItem = new NewItemModel();
            rewardItem.SetItemLocalData(10, buyCount, "");
            UICommonUtils.SetRewardItem(container.m_buyItem, rewardItem, true);
            container.m_buyNum.text = DB.ItemDB.GetCountByTid(10).ToString();

            container.m_title.text = "购买" + rewardItem.name;
            // For example, with 5 prices and restTimes 2, this uses prices[2] and the tip shows
            // num 3 and amount 5.
            container.m_canBuyTip.asTextField.SetVar("num", (prices.Count - restTimes).ToString())
                .SetVar("amount", (prices.Count).ToString()).FlushVars();
        }

        private void OnClickBuyBtn()
        {
            // Compares the owned count of the current price item against the price from the last
            // refresh, then sends one purchase and closes.
            if (DB.ItemDB.GetCountByTid(curPrice.id) >= curPrice.count)
            {
                SocketRequests.RecoverWarWand(1);
                Close();
            }
            else if (DB.ItemDB.GetCountByTid(1) >= curPrice.count)
            {
                // Used when item 1 alone covers the price count: the request is sent only after
                // confirmation, and this popup stays open.
                Mvc.Open(TipsPopup.Name, new TipsPopup.Arg
                {
                    title = container.m_title.text,
                    content = "金币不足, 将自动使用钻石进行购买。\n是否确认购买?",
                    confirmEvt = () =>
                    {
                        Mvc.Close(TipsPopup.Name);
                        SocketRequests.RecoverWarWand(1);
                    }
                });
            }
            else
            {
                // Runs when neither the price item nor item 1 covers the price.
                HintPreView.GetInstance().Show((int)HintType.HintLackDiamond);
            }
        }
    }
}
