/*
 * Shows an activity shop window: on open it registers three socket response handlers, requests the
 * shop info, and fills the goods list, banner, description, countdown and refresh area from the
 * reply. The shopInfo response object is kept as shared state; refresh and buy replies patch it in
 * place and then reset the list's item count so FairyGUI calls ShopItemRenderer again for every
 * row. A one-second loop timer updates the countdown until the end timestamp passes. Holding a
 * goods icon for 100 ms opens an item info popup, and any touch end on the container cancels the
 * pending timer and closes that popup.
 */
using System;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Activity;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class ActivityType4View : FairyBaseView<UI_ActivityType4View,object,object>
    {
        /// <summary>
        /// Key passed to Mvc.Open and Mvc.Close to address this view.
        /// </summary>
        public static readonly string Name = typeof(ActivityType4View).FullName;
        /// <summary>
        /// Open parameter; its activityId is sent with every shop request.
        /// </summary>
        private ActivityInIconStruct activityData;
        /// <summary>
        /// Null until the S_GetActivityShopInfo reply arrives, then patched by the refresh and buy
        /// replies.
        /// </summary>
        private GetActivityShopInfoResponse shopInfo;
        /// <summary>
        /// Id of the countdown loop timer, kept so CountDownTime can clear it once the activity
        /// ends.
        /// </summary>
        private int tickId;
        /// <summary>
        /// Id of the pending long-press timer, cleared in OnTouchEnd so a short tap never opens the
        /// popup.
        /// </summary>
        private int onTouchTick;
        private bool isOnTouch;
        public ActivityType4View()
        {
            resPath = "ui/Activity";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            // Binding runs before CreateInstance so the created component is built as the typed
            // UI_ActivityType4View.
            ActivityBinder.BindAll();
            InitContainer(UI_ActivityType4View.CreateInstance());
            //容器的单击关闭
            showBgMask();
            container.m_shopItemList.itemRenderer = ShopItemRenderer;
            OnClick(container.m_mask.onClick, OnClickCloseBtn);
            OnClick(container.m_refreshBtn.onClick, OnClickRefreshBtn);
            // Free and paid refresh buttons share one handler; SetFefreshTimeText decides which of
            // them is visible.
            OnClick(container.m_paidRefreshBtn.onClick, OnClickRefreshBtn);
           
            
         // Registered on the whole container, so a touch ending anywhere cancels a long press
         // started on any item.
         container.onTouchEnd.Add(OnTouchEnd);
          
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickCloseBtn(EventContext context)
        {
            // Closes the activity main view as well, so the mask click leaves the whole activity
            // UI.
            Mvc.Close(ActivityMainView.Name);
            Close();
        }

        /// <summary>
        /// 点击刷新按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickRefreshBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Discount_mall_refreshBtn);
            // The request is blocked only when no free refreshes remain and paid refresh is off;
            // with paid refresh on, the cost is not checked here.
            if (shopInfo.residueFreeCount <= 0 && shopInfo.refreshCostSwitch==0)
            {
                Mvc.Open(MessagePopupView.Name,"刷新次数不足。");
                return;
            }
            SocketRequests.ActivityShopRefresh(activityData.activityId);
        }
        public override void OnOpen(object param)
        {
            activityData = (ActivityInIconStruct) param;
            // Handlers are registered before the request below is sent, so the reply has a
            // receiver.
            onCmd(CmdConst.S_GetActivityShopInfo, S_GetActivityShopInfo);
            onCmd(CmdConst.S_ActivityShopBuy, S_ActivityShopBuy);
            onCmd(CmdConst.S_ActivityShopRefresh, S_ActivityShopRefresh);
            SocketRequests.GetActivityShopInfo(activityData.activityId);
            GameLog.CaoInfo1("请求协议");
        }
        
        private void S_ActivityShopRefresh(object data)
        {
            var temp = (ActivityShopRefreshResponse) data;
            // Only the free count and goods list are copied from the reply; other shopInfo fields
            // keep their earlier values.
            shopInfo.residueFreeCount = temp.residueFreeCount;
            shopInfo.shopList = temp.shopList;
            Mvc.Open(MessagePopupView.Name,"刷新成功。");
            // Reassigning numItems makes the list render its rows again from the new shopList.
            container.m_shopItemList.numItems = shopInfo.shopList.Count;
            SetFefreshTimeText();
        }
        /// <summary>
        /// 购买协议返回
        /// </summary>
        /// <param name="data"></param>
        private void S_ActivityShopBuy(object data)
        {
            var temp =  (ActivityShopBuyResponse) data;
            // Every entry whose soleId matches the reply gets the new remaining buy count; other
            // entries are untouched.
            for (var i = 0; i < shopInfo.shopList.Count; i++)
            {
               if (shopInfo.shopList[i].soleId==temp.soleId)
               {
                   shopInfo.shopList[i].residueBuyCount = temp.residueBuyCount;
               }
            }
            container.m_shopItemList.numItems = shopInfo.shopList.Count;
        }

        /// <summary>
        /// 获取商店信息协议返回
        /// </summary>
        /// <param name="data"></param>
        private void S_GetActivityShopInfo(object data)
        {
            GameLog.CaoInfo1("协议收到返回");
            // The whole reply becomes the view's state, replacing any earlier shopInfo.
            shopInfo = (GetActivityShopInfoResponse) data;
            InitView();
        }

        /// <summary>
        /// 活动倒计时
        /// </summary>
        private void CountDownTime()
        {
            // When the current timestamp has reached endTime, the loop timer is cleared and zeros
            // are shown, so the countdown stops itself.
            var t = TimeUtils.GetCountdownTime(shopInfo.endTime);
            if (TimeUtils.GetCurrentTimestamp()>=shopInfo.endTime)
            {
                Script.core.u3d.tick.UnityTick.timer.ClearTimer(tickId);
                container.m_endTimeText.text = "剩余时间：" + "00:00:00";
                return;
            }

            //计算剩余时间
            int day = Convert.ToInt32(Math.Floor(t.TotalHours)) / 24;
            // Example: 2 days 5 h 3 min 7 s gives TotalHours 53.05, floor 53, day 2, hours 53 − 48
            // = 5, shown as 2天05:03:07. At 30 days or more the text is left empty.
            if (Math.Floor(t.TotalHours) >= 24)
            {
                if (day > 29)
                {
                    container.m_endTimeText.text ="";
                    return;
                }
                container.m_endTimeText.text = "剩余时间：" +(day + "天" + (Math.Floor(t.TotalHours) - day * 24).ToString().PadLeft(2, '0') + ":" + (Math.Floor((double)t.Minutes)).ToString().PadLeft(2, '0') + ":" + (Math.Floor((double)t.Seconds)).ToString().PadLeft(2, '0'));
            }
            else
            {
                // Under one day the hours are printed directly, e.g. 5 h 3 min 7 s shows 05:03:07.
                container.m_endTimeText.text = "剩余时间：" +((Math.Floor(t.TotalHours)).ToString().PadLeft(2, '0') + ":" + (Math.Floor((double)t.Minutes)).ToString().PadLeft(2, '0') + ":" + (Math.Floor((double)t.Seconds)).ToString().PadLeft(2, '0'));
            }
        }
        
        #region 初始化数据

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitView()
        {
            container.m_shopItemList.numItems = shopInfo.shopList.Count;
            container.m_banner.url = shopInfo.bannerUrl;
            // The first CountDownTime call fills the text at once instead of waiting one second
            // for the first tick.
            if (TimeUtils.GetCurrentTimestamp()<shopInfo.endTime)
            {
                 CountDownTime();
                 tickId = Script.core.u3d.tick.UnityTick.timer.DoLoop(1000, CountDownTime, tickId);
            }
            else
            {
                container.m_endTimeText.text = "剩余时间：" + "00:00:00";
            }
            
            GameLog.CaoInfo1("时间戳："+shopInfo.endTime);
            GameLog.CaoInfo1("商品刷新："+UICommonUtils.GetProperty32X32Url(shopInfo.refreshCost));
            container.m_describeText.text = shopInfo.describe;
            
            SetFefreshTimeText();
        }
        
        /// <summary>
        /// 设置刷新区域显示
        /// </summary>
        private void SetFefreshTimeText()
        {
            // Controller index is taken straight from shopInfo.refresh. If none of the three
            // branches below matches, the buttons and text keep their previous state.
            container.m_isOpenRefresh.selectedIndex = shopInfo.refresh;
            //判断免费刷新次数是否有剩余
            if (shopInfo.residueFreeCount>0)
            {
                // The free button is shown while free refreshes remain, even if paid refresh is
                // also enabled.
                container.m_refreshBtn.visible = true;
                container.m_paidRefreshBtn.visible = false;
                container.m_refreshTimeText.text = $"免费：{shopInfo.residueFreeCount}/{shopInfo.freeRefreshTimes}";
            }
            //判断是否开启付费刷新
            else if(shopInfo.refreshCostSwitch==1)
            {
                container.m_refreshBtn.visible = false;
                container.m_paidRefreshBtn.visible = true;
                container.m_paidRefreshBtn.icon = UICommonUtils.GetItemIconUrl(shopInfo.refreshCost);
                container.m_paidRefreshBtn.m_amount.text = shopInfo.refreshCostNum.ToString();
                container.m_refreshTimeText.text = "";
            }
            else if(shopInfo.freeRefreshTimes !=0)
            {
                container.m_refreshBtn.visible = true;
                container.m_paidRefreshBtn.visible = false;
                container.m_refreshTimeText.text = $"免费：{shopInfo.residueFreeCount}/{shopInfo.freeRefreshTimes}";
            }
        }

        /// <summary>
        /// 初始化商店item
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void ShopItemRenderer(int index, GObject item)
        {
            // Each row holds an inner UI_ItemShop component for the icon, frame and count.
            var ui = item.As<UI_Item4>();
            var itemUi =ui.m_item.As<UI_ItemShop>();
            var data = shopInfo.shopList[index];
            // The row's data object is stored on the buy button so OnClckBuyBtn can read it from
            // context.sender.
            ui.m_buyBtn.data = data;
            // Controller index 0 while purchases remain, 1 once residueBuyCount reaches 0.
            ui.m_isBought.selectedIndex = data.residueBuyCount > 0 ? 0 : 1;
            ui.m_discountText.url = data.discont < 10 ? GetActivityDiscount(data.discont) : "";
            ui.m_discountBg.visible = data.discont < 10;
            var itemData = TableManager.GetXQItemData(data.itemId);
            SetItem(itemUi,data.itemId,data.itemNum);
            // Name color comes from the quality color table, looked up by the item's quality in
            // the item table.
            ui.m_itemName.text = "[color="+TableManager.GetEquipQualityTinctData(itemData.quality).color_value+"]"+data.itemName+"[/color]";
            ui.m_icon.url = UICommonUtils.GetProperty32X32Url(data.costId);
            ui.m_price.text = ""+data.price;
            ui.m_astrictTimeText.text = $"限购{data.residueBuyCount}/{data.buyLimit}";
            // Set replaces the button's click handler, so rendering the same row again leaves a
            // single buy handler.
            ui.m_buyBtn.onClick.Set(OnClckBuyBtn);
            ui.m_item.data = DB.ItemDB.GetNewItem(data.itemId);
            ui.m_item.onTouchBegin.Add(OnTouchBeginItem);
        }
        
 

        /// <summary>
        /// 点击购买
        /// </summary>
        /// <param name="context"></param>
        private void OnClckBuyBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Discount_mall_buyBtn);
            // The sender is the buy button whose data ShopItemRenderer set to this row's
            // ActivityShopInfoStruct.
            var data = (ActivityShopInfoStruct) ((GObject) context.sender).data;
           var itemData = TableManager.GetXQItemData(data.itemId);
            if (itemData==null)
            {
                return;
            }
            Mvc.Open(PlayExpeditionTipPopupView.Name,new PlayExpeditionTipPopupView.Arg(){mode =1 , content = $"确定要购买{itemData.name}吗？",confirmBtnText = "确认购买", confirmCallback = () =>
            {
                    // Cost ids 1 and 2 are checked against the item count in DB.ItemDB and cost id
                    // 3 against DB.goldCurrency. Any other cost id is sent without a local balance
                    // check.
                    if(data.costId == 1 && data.price>DB.ItemDB.GetCountByTid(data.costId))
                    {
                        Mvc.Open(MessagePopupView.Name,"钻石不足");
                        return;
                    }
                    if (data.costId == 2 && data.price > DB.ItemDB.GetCountByTid(data.costId))
                    {
                        Mvc.Open(MessagePopupView.Name, "金币不足");
                        return;
                    }
                    if (data.costId == 3 && data.price > DB.goldCurrency)
                    {
                        Mvc.Open(MessagePopupView.Name, "银币不足");
                        return;
                    }
                    // The balance checks run only after the user confirms, just before the request
                    // is sent.
                    SocketRequests.ActivityShopBuy(activityData.activityId,data.soleId);
                }
            });
        }

        /// <summary>
        /// 商店item赋值
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="tid"></param>
        /// <param name="count"></param>
        private void SetItem(GComponent btn,int tid,int count = 0)
        {
            UI_ItemShop item = btn.As<UI_ItemShop>();
            XQItemBean itemData = TableManager.GetXQItemData(tid);
            if (itemData == null)
            {
                return;
            }
            // Nothing is set when the item id is missing from the table, so the slot keeps what it
            // showed before.
            item.m_quality.url =  UICommonUtils.GetItemFrameUrl(itemData.quality);
            item.m_icon.url = UICommonUtils.GetProperty84X84Url(itemData.icon);
            // A count of 0 (the default) shows no number.
            item.m_num.text = count>=1?count.ToString():"";
        }
        
        /// <summary>
        /// 折扣图片url
        /// </summary>
        /// <param name="discount"></param>
        /// <returns></returns>
        private static string GetActivityDiscount(int discount)
        {
            return "ui://Activity/discount_" + discount;
        }
        #endregion
        
        private void OnTouchBeginItem(EventContext context)
        {
            var itemModel = (NewItemModel) ((GObject) context.sender).data;
            var ui = (GObject)context.sender;
            // The popup opens only if the touch is still held 100 ms later; OnTouchEnd clears this
            // timer on release.
            onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoOnce(100, () =>
            {
                isOnTouch = true;
                var touchPos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                // The popup is anchored at the item's world position converted into the UI root's
                // local coordinates.
                var arg = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, arg);
            },onTouchTick);
        }

        private void OnTouchEnd(EventContext context)
        {
           
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
            // Both item and equip popups are closed, so a long-press popup disappears when the
            // finger lifts.
            Mvc.Close(ItemInfoPopupView.Name,false);
            Mvc.Close(EquipPopupView.Name,false);
            // isOnTouch stays true for 200 ms after release.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(200, () =>
            {
                isOnTouch = false;
            });

          
        }
    }
}
