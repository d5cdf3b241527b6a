/*
 * Runs the expedition merchant popup. A server-pushed shop list is rendered row by row, and a
 * row's buy button checks stock and currency locally before asking the server to buy. The server's
 * S_BuyShopItem reply records the purchase. The response field holds the pushed shop and
 * onClickItem remembers the last row clicked; the purchase handler uses both to mark that row sold
 * and redraw the list. Purchases are also appended to a per-storey text log kept in selfDB.
 */
using System.Collections.Generic;
using UnityEngine;
using game.constant;
using game.fairy;
using game.ui.PlayExpeditionSelectItemPopup;
using FairyGUI;
using game.module.common;
using com.fentavan.net.socket;
using com.fentavan.mvc;
using System.Linq;
using game.protocol;
using game.proto;
using game.tab;

namespace game
{
    public class PlayExpeditionSelectItemPopupView : FairyBaseView<UI_PlayExpeditionSelectItemPopupView, PlayExpeditionDB, object>
    {
        public static readonly string Name = typeof(PlayExpeditionSelectItemPopupView).FullName;

        private PushExpeditionShopResponse response;

        /// <summary>
        /// The row whose buy button was pressed last; BuyShopItem marks this row bought when a
        /// purchase reply arrives, so that reply is taken to belong to it.
        /// </summary>
        private ExpeditionShopStruct onClickItem;

        public PlayExpeditionSelectItemPopupView() : base()
        {
            resPath = "ui/PlayExpeditionSelectItemPopup";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionSelectItemPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionSelectItemPopupView.CreateInstance());
            this.showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_list.itemRenderer = ItemRenderer;
        }

        public override void OnOpen(object param)
        {
            this.response = (PushExpeditionShopResponse)param;
            //设置商品数据
            container.m_title.text = "商人";
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            onCmd(CmdConst.S_BuyShopItem, BuyShopItem);
            container.m_list.numItems = this.response.shops.Count;
        }

        private void ItemRenderer(int index, GObject item)
        {
            UI_Item uiItem = item.Cast<UI_Item>();
            ExpeditionShopStruct shopItem = response.shops[index];
            ExpeditionShopBean shopData = TableManager.GetExpeditionShopData(shopItem.tableId); 
            // Missing table rows show ??? instead of failing: an unknown shop entry hides the icon
            // and blanks the price, while an unknown item still shows the price line.
            if(shopData == null)
            {
                uiItem.m_itemIcon.visible = false;
                uiItem.m_itemName.text = "???";
                uiItem.m_price.text = "???";
            }
            else
            {
                ItemBean itemBean = TableManager.GetItemData(shopData.item_tid);
                if (itemBean == null)
                {
                    uiItem.m_itemIcon.visible = false;
                    uiItem.m_itemName.text = "???";
                }
                else
                {
                    uiItem.m_itemIcon.visible = true;
                    uiItem.m_itemName.text = itemBean.name;
                    UICommonUtils.SetAwardItem(uiItem.m_itemIcon, shopData.item_tid, shopData.item_num);
                }
                ItemBean itemCost = TableManager.GetItemData(shopData.pay_type);
                if (itemCost == null)
                {
                    uiItem.m_price.text = string.Format("???：{0}", shopData.price);
                }
                else
                {
                    uiItem.m_price.text = string.Format("{0}：{1}", itemCost.name, shopData.price);
                }
            }
            
            uiItem.m_type.selectedIndex = 0;
            // buyStatus drives the sold-out page, and the click handler treats 1 as already
            // bought.
            uiItem.m_sellOut.selectedIndex = shopItem.buyStatus;
            // Rows store their index rather than the table id, because the handler looks the entry
            // up again in response.shops.
            uiItem.m_buyBtn.data = index;
            uiItem.m_buyBtn.title = "购买";
            uiItem.m_buyBtn.onClick.Set(OnClickBuyBtn);
        }

        private void OnClickBuyBtn(EventContext context)
        {
            int index = (int)((GObject)context.sender).data;
            onClickItem = response.shops[index];
            if (onClickItem.buyStatus == 1)
                return;
            ExpeditionShopBean shopData = TableManager.GetExpeditionShopData(onClickItem.tableId);
            if (shopData == null)
            {
                AlertView.GetInstance().Show(string.Format("不存在id为{0}的远征商店配置", onClickItem.tableId), null);
                return;
            }
            // The price is checked against the bag amount of the pay_type item; e.g. holding 80
            // with a price of 100 shows the shortage message and sends nothing.
            ItemBean itemCost = TableManager.GetItemData(shopData.pay_type);
            if (itemCost == null)
            {
                AlertView.GetInstance().Show(string.Format("不存在id为{0}的物品配置", shopData.pay_type), null); 
                return;
            }
            //积分不足
            if (DB.BagDB.GetAmountByTID(itemCost.id) < shopData.price)
            {
                Mvc.Open(MessagePopupView.Name, itemCost.name + "不足。");
                return;
            }
            // response.index identifies the pushed shop to the server, alongside the chosen table
            // id.
            SocketRequests.BuyShopItem(response.index, onClickItem.tableId);
            GameLog.LiInfo(string.Format("点击了购买index={0}, tableId={1}", index, onClickItem.tableId));
        }

        private void BuyShopItem(object data)
        {
            // This local reply shadows the field, so the later line that uses this.response.shops
            // still refers to the pushed shop.
            BuyShopItemResponse response = (BuyShopItemResponse)data;
            // The log key is the current storey as text, e.g. storey 3 gives key "3"; the fetched
            // list is appended to here and written back by SetLayerData at the end.
            string layerIndex = selfDB.layerData.storey.ToString();
            List<string> layerRecord = selfDB.GetLayerData(layerIndex);
            ExpeditionShopBean shopData = TableManager.GetExpeditionShopData(response.tableId);
            if (shopData == null)
            {
                layerRecord.Add("???");
            }
            else
            {
                ItemBean itemBean = TableManager.GetItemData(shopData.item_tid);
                if (itemBean == null)
                {
                    layerRecord.Add("???");
                }
                else
                {
                    // Entries read as the item name, then x, then the count, e.g. a name followed
                    // by x5; the reward popup opens only when both table rows exist.
                    layerRecord.Add(string.Format("{0}x{1}", itemBean.name, shopData.item_num));
                    List<CongratulationStruct> list = new List<CongratulationStruct>();
                    CongratulationStruct struct1 = new CongratulationStruct();
                    struct1.itemId = itemBean.id;
                    struct1.itemAmount = shopData.item_num;
                    list.Add(struct1);
                    Mvc.Open(CongratulationGetIconDoubleView.Name, list);
                }
            }
            if (onClickItem != null)
            {
                onClickItem.buyStatus = 1;
                // Resetting numItems re-renders every row, so the sold-out state of the updated
                // entry shows.
                container.m_list.numItems = this.response.shops.Count;
            }
            selfDB.SetLayerData(layerIndex, layerRecord);
            Mvc.Open(MessagePopupView.Name, "购买成功");
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
