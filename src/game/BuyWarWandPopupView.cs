/*
 * Shows a confirm popup for buying war wands. On open it reads the current cost entry from MainDB
 * and item names from the tables, fills the text, and then shows either a free state or the cost
 * count and icon. Confirm sends a recover request, and the server's S_RecoverWarWand reply shows a
 * success notice and closes the popup.
 */
using game.ui.BuyWarWandPopup;
using System.Collections.Generic;
using FairyGUI;
using com.fentavan.mvc;
using game.fairy;
using game.tab;
using game.protocol;
using game.constant;

namespace game
{
    public class BuyWarWandPopupView : FairyBaseView<UI_BuyWarWandPopupView, MainDB, MainModule>
    {
        public static readonly string Name = typeof(BuyWarWandPopupView).FullName;
        private ASundryWarWand_priceBean costItem;
        private List<ASundryWarWand_priceBean> costItems;
        private XQItemBean costItemCfg;

        public BuyWarWandPopupView()
        {
            resPath = "ui/BuyWarWandPopup";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            BuyWarWandPopupBinder.BindAll();// 绑定UI对象和View逻辑层
            InitContainer(UI_BuyWarWandPopupView.CreateInstance());// 绑定UI容器，goWrapper 为UIPanel 组件
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            // The price list is loaded once here; the cost shown on open comes from MainDB
            // instead.
            costItems = TableManagerExt.GetASundryBean().warWand_price;
        }

        public override void OnOpen(object param)
        {
            base.OnOpen(param);

            // A null cost entry fills every unknown field with ??? and returns before the buttons
            // and the reply handler are registered for this opening.
            costItem = selfDB.GetResetWarWandCountCostItem();
            var itemCfgId = 10;
            // buy_warWand fills the itemCount variable, while costItem.count fills costItemCount.
            var itemCount = TableManagerExt.GetASundryBean().buy_warWand;
            var itemCfg = TableManager.GetXQItemData(itemCfgId);
            if (costItem == null)
            {
                container.m_content.SetVar("itemName", "???").SetVar("itemCount", itemCount.ToString()).
                    SetVar("costItemName", "???").SetVar("costItemCount", "???").FlushVars();
                return;
            }
            else
            {
                costItemCfg = TableManager.GetXQItemData(costItem.id);
                GameLog.LiInfo($"buyCount: {selfDB.restWarWandBuyCount}, itemCount: {itemCount}, costItemName: {costItemCfg.name}, costItemCount: {costItem.count}");

                container.m_content.SetVar("itemName", itemCfg.name).SetVar("itemCount", itemCount.ToString()).
                    SetVar("costItemName", costItemCfg.name).SetVar("costItemCount", costItem.count.ToString()).FlushVars();

                // A zero cost sets the isFree controller to 1 and leaves the cost count text and
                // icon unset.
                if (costItem.count == 0)
                {
                    container.m_isFree.selectedIndex = 1;
                }
                else
                {
                    container.m_costItemCount.text = costItem.count.ToString();
                    container.m_costItemIron.url = UICommonUtils.GetItemIconUrl(costItemCfg.id);
                }
            }

            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_confirmBtn.onClick, Confirm);
            // The popup closes only on the server reply, not on confirm, so it stays open until
            // S_RecoverWarWand arrives.
            onCmd(CmdConst.S_RecoverWarWand, RecoverWarWand);
        }

        private void RecoverWarWand(object data)
        {
            Mvc.Open(MessagePopupView.Name, "购买成功");
            Close();
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        private void Confirm(EventContext context)
        {
            // This only sends the request; the result is handled in RecoverWarWand.
            SocketRequests.RecoverWarWand(1);
        }
    }
}
