/*
 * Purchase dialog for a single shop entry. OnOpen takes a ShopItemStruct, and InitView looks up
 * its shop and item table rows, fills in the name, original price and quantity, and works out the
 * purchase cap in max. The selected quantity is kept in num. The step, ±10, minimum and maximum
 * buttons and the typed field change num and then call SetPriceText, which turns the total red
 * when the player holds too little of the pay currency. BuyShopItem uses that red tag to choose
 * between showing the currency hint and sending the buy request. The server's S_BuyItemInShop
 * reply closes the dialog.
 */
using System;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.Shop;
using Script.game.constant;
using UnityEngine;
using game.protocol;
using com.fentavan.manager;

namespace Script.game.module.shop
{
    public class ShopBuyView : FairyBaseView<UI_ShopBuyView, object, object>
    {
        public static readonly string Name = typeof(ShopBuyView).FullName;

        /// <summary>
        /// Set in OnOpen. Its itemId keys the shop table, and its id is sent with the purchase.
        /// </summary>
        private ShopItemStruct shopItem;
        /// <summary>
        /// Selected quantity, starting at 1. SetPriceText multiplies by it and BuyShopItem sends
        /// it.
        /// </summary>
        private int num = 1;
        /// <summary>
        /// Purchase cap set by InitView: shopCfg.max_mum when pay_limit is 0, otherwise pay_limit.
        /// A negative pay_limit only logs an error and leaves max unchanged.
        /// </summary>
        private int max;
        /// <summary>
        /// Shop-table row looked up in InitView. SetPriceText and BuyShopItem read it.
        /// </summary>
        private ShopBean shopCfg;
        public ShopBuyView()
        {
            resPath = "ui/Shop";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            ShopBinder.BindAll();
            InitContainer(UI_ShopBuyView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            BtnOnClick();
            // The server's buy reply is handled as completion and closes the dialog.
            onCmd(CmdConst.S_BuyItemInShop, this.S_BuyItemInShop);
        }
        
        private void S_BuyItemInShop(object data)
        {
            Close();
        }

        private void BtnOnClick()
        {
            container.m_subBtn.onClick.Add(SubNum);
            container.m_addBtn.onClick.Add(AddNum);
            container.m_closeBtn.onClick.Add(Close);
            container.m_buyBtn.onClick.Add(BuyShopItem);
            container.m_maximumBtn.onClick.Add(OnClickMaximumBtn);
            container.m_minimumBtn.onClick.Add(OnClickMinimumBtn);
            container.m_minusTenBtn.onClick.Add(OnClickminusTenBtn);
            container.m_addTenBtn.onClick.Add(OnClickAddTenBtn);
            container.m_selectNumText.onChanged.Add(OnChanged);
        }

        private void OnChanged(EventContext context)
        {
            // An emptied field is reset to 1 instead of being parsed.
            if (container.m_selectNumText.asTextInput.text == "")
            {
                Mvc.Open(MessagePopupView.Name, "商品单次购买数量最小为1");
                container.m_selectNumText.asTextInput.text = "1";
                num = 1;
            }
            else
            {
                int temp = Convert.ToInt32(container.m_selectNumText.asTextInput.text);
                // Typed input is checked against max, the same cap the buttons use.
                if ( temp > max)
                {
                    Mvc.Open(MessagePopupView.Name, string.Format("该商品单次购买数量最大为{0}", max));
                    container.m_selectNumText.asTextInput.text = (max).ToString();
                    temp = Convert.ToInt32(container.m_selectNumText.asTextInput.text);
                }
                // Runs after the upper clamp, so a max of 0 or less still ends with the field
                // set to 1.
                if (temp <= 0)
                {
                    Mvc.Open(MessagePopupView.Name, "商品单次购买数量最小为1");
                    container.m_selectNumText.asTextInput.text = "1";
                    temp = Convert.ToInt32(container.m_selectNumText.asTextInput.text);
                }

                // Example: with max 5, typing 9 leaves the field at 5 and num at 5, and typing 0
                // leaves both at 1.
                num = temp;
            }

            // Every branch reaches this call, so the total is recomputed after each edit.
            SetPriceText();
        }

        private void OnClickAddTenBtn(EventContext context)
        {
            if (SetAddTip())
            {
                return;
            }

            // This popup does not return, so the clamp below still runs with that max.
            if (max <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "商品购买最大数量异常");
            }
            
            // Example: with max 15 and num 8, 18 ≥ 15 so num becomes 15. With num 3, num becomes
            // 13.
            if (num+10 >= max)
            {
                num = max;
            }
            else
            {
                num += 10;
            }
            UpdataNum();
            SetPriceText();
        }

        private void OnClickminusTenBtn(EventContext context)
        {
            if (SetAddTip(false))
            {
                return;
            }
            
            // Example: num 7 gives -3 ≤ 1, so num becomes 1. num 25 becomes 15.
            if (num - 10 <= 1)
            {
                num = 1;
            }
            else
            {
                num -= 10;
            }
            UpdataNum();
            SetPriceText();
        }

        private void OnClickMinimumBtn(EventContext context)
        {
            if (SetAddTip(false))
            {
                return;
            }

            num = 1;
            UpdataNum();
            SetPriceText();
        }

        private void OnClickMaximumBtn(EventContext context)
        {
            if (SetAddTip())
            {
                return;
            }

            // A max of 0 or less only logs an error and leaves num as it was.
            if (max > 0)
            {
                num = max;
                UpdataNum();
                SetPriceText();
            }
            else
            {
                Debug.LogError("商品购买最大数量异常");
            }
        }

        /// <summary>
        /// Returns true, after showing a popup, when num already equals the bound for that
        /// direction: max when isAdd is true, 1 otherwise. Every caller returns early when it gets
        /// true.
        /// </summary>
        private bool SetAddTip(bool isAdd = true)
        {
            var result = false;
            if (isAdd)
            {
                if (num == max)
                {
                    Mvc.Open(MessagePopupView.Name, "商品选择已到达上限啦");
                    result = true;
                }
            }
            else
            {
                if (num == 1)
                {
                    Mvc.Open(MessagePopupView.Name, "已到最小数量了");
                    result = true;
                }
            }

            return result;
        }


        private void BuyShopItem(EventContext context)
        {
            DotManager.PlayerDot(DotConst.General_Store_buyConfirmBtn);
            // Only SetPriceText writes this red tag, and only when the owned pay currency is below
            // the total. When the tag is present, the hint for the pay currency is shown instead
            // of a purchase.
            if (container.m_priceText1.text.Contains("[color=#B81F1D]"))
            {
                HintPreView.GetInstance().Show(shopCfg.pay_type);
                return;
            }

            // A null or empty id is sent as an empty string.
            if (string.IsNullOrEmpty(shopItem.id))
            {
                shopItem.id = "";
            }
            // Sends the shop type, item id, quantity and entry id. The server's answer arrives in
            // S_BuyItemInShop.
            SocketRequests.BuyItemInShop(shopCfg.type,shopItem.itemId,num,shopItem.id);
        }

        private void UpdataNum()
        {
            // Writes the bare number, replacing any formatted text in the field.
            container.m_selectNumText.text = $"{num}";
        }

        private void AddNum(EventContext context)
        {
            if (SetAddTip())
            {
                return;
            }
            
            num++;
            UpdataNum();
            SetPriceText();
        }

        private void SubNum(EventContext context)
        {
            if (SetAddTip(false))
            {
                return;
            }
            
            // SetAddTip has already returned at num 1, so the else branch here is reached only if
            // num is below 1.
            if (num > 1)
            {
                num--;
            }
            else
            {
                num = 1;
            }

            UpdataNum();
            SetPriceText();
        }

        public override void OnOpen(object param)
        {
            // The parameter must be a ShopItemStruct. InitView depends on shopItem being set
            // first.
            shopItem = ((ShopItemStruct) param);
            InitView();
    
        }

        private void InitView()
        {
            shopCfg = TableManager.GetShopData(shopItem.itemId);
            var xQItemBean = TableManager.GetXQItemData(shopCfg.item_tid);
            var quality = 0;
            var item = new NewItemModel().SetItemLocalData(shopCfg.item_tid,shopCfg.item_num);
            UICommonUtils.SetRewardItem(container.m_shopItem, item);
            // Quality comes from the shop row when it is non-zero, else from the item row when
            // that is non-zero, else it stays 0. For example, shop 0 and item 3 give 3.
            if (shopCfg.quality != 0)
            {
                quality = shopCfg.quality;
            }
            else if (xQItemBean.quality != 0)
            {
                quality = xQItemBean.quality;
            }

            var config = TableManager.GetEquipQualityTinctData(quality);
            container.m_itemName.text = $"[color={config.color_value}]{xQItemBean.name}-{config.name}[/color]";

            // An original price of 0 hides the discount image and both original-price labels.
            // Otherwise the discount image is sized to the width of the price text.
            if (shopCfg.original_price == 0)
            {
                container.m_discountImg.visible = container.m_orginalPriceText.visible = container.m_originalText.visible= false;
            }
            else
            {
                container.m_orginalPriceText.text = $"{shopCfg.original_price}";
                container.m_discountImg.width = container.m_orginalPriceText.width;
            }

            container.m_selectNumText.text = string.Format("数量[color=#0E8621]{0}[/color]", num);
            container.m_selectNumText.text = $"{num}";

            // Example: pay_limit 0 with max_mum 99 gives max 99, and pay_limit 5 gives max 5.
            if (shopCfg.pay_limit == 0)
            {
                max = shopCfg.max_mum;
            }
            else if(shopCfg.pay_limit<0)
            {
                Debug.LogError("购买次数异常");
            }else
            {
                max = shopCfg.pay_limit;
            }

            SetPriceText();
        }
        
        private void SetPriceText()
        {
            // Example: price 20 and num 3 give 60. Holding 60 or more shows a plain "60", while
            // holding 59 wraps it in the red tag that BuyShopItem checks.
            var totalPrice = shopCfg.price * num;
            var itemBean = TableManager.GetXQItemData(shopCfg.pay_type);
            // When the pay type has no item row, the icon and price text keep their previous
            // values.
            if (itemBean!=null)
            {
                var icon = itemBean.icon;
                container.m_expendIcon.url = UICommonUtils.GetItemIconUrl(icon);

                var count = DB.ItemDB.GetCountByTid(shopCfg.pay_type) ;
                if (count>=totalPrice)
                {
                    container.m_priceText1.text = $"{totalPrice}";
                }
                else
                {
                    container.m_priceText1.text = $"[color=#B81F1D]{totalPrice}[/color]";
                }
            }

        }

    }
}
