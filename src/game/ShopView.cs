/*
 * A tabbed shop window that shows one item list per numeric shop type (1, 3, 4 and 5). Opening the
 * view or clicking a tab stores the type in shopType and requests that type's list; S_ShopList
 * copies the reply into the matching list, and InitList binds that list's renderer and item count.
 * S_PlayerRefreshTime stores each type's next refresh time and starts a one-second loop that
 * redraws the countdowns and red points, and requests the current list again once its time is up.
 * Buying starts in ShopBuy, which either opens a quantity view or sends a purchase of one, and
 * S_BuyItemInShop redraws the bought cell. Every reply handler reads shopType, so a reply is
 * applied to whichever tab is current when it arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;

namespace game {
    public class ShopView : fairy.FairyBaseView<ui.Shop.UI_ShopView,module.shop.ShopModule,object> {

        /// <summary>
        /// One list per shop type: type 1 here, then types 4, 5 and 3 in the next three fields. The
        /// cell renderers index these by cell number, so a list's numItems must always be set from
        /// the Count of that same list.
        /// </summary>
        private List<proto.ShopItemStruct> ordinaryShopList = new List<proto.ShopItemStruct>();
        private List<proto.ShopItemStruct> quotaShopList = new List<proto.ShopItemStruct>();
        private List<proto.ShopItemStruct> debrisShopList = new List<proto.ShopItemStruct>();
        private List<proto.ShopItemStruct> jjcShopList =new List<proto.ShopItemStruct>();

        /// <summary>
        /// Next refresh time for each type, in Unix milliseconds, matching the timestamp built in
        /// UpdataShopTime. Each stays zero until S_PlayerRefreshTime reports its type; a zero time
        /// gives a negative countdown, which shows 00:00:00 and counts as due.
        /// </summary>
        long ordinaryShopRefreshTime;
        long quotaShopRefreshTime;
        long debrisShopRefreshTime;
        long jjcShopRefreshTime;

        /// <summary>
        /// Quantity sent with a direct purchase; ShopBuy sets it back to 1 before each send.
        /// </summary>
        int num = 1;

        tab.ShopConfigBean shopConfig;
        /// <summary>
        /// Set by ShopBuy before any purchase request goes out, because S_BuyItemInShop finds the
        /// bought cell by this item's id.
        /// </summary>
        proto.ShopItemStruct shopBuyItem;

        /// <summary>
        /// Refreshes used per type. S_ShopList seeds them from the server count, and each
        /// S_RefreshShopList adds one. UpdataShop compares them with the limits.
        /// </summary>
        int ordinaryShopCount;
        int quotaShopCount;
        int debrisShopCount;

        /// <summary>
        /// Starts at 1, so a first open without a parameter applies the reply to the type 1 list.
        /// </summary>
        int shopType = 1;

        public static readonly string Name = typeof(ShopView).FullName;

        /// <summary>
        /// Handle of the one-second loop. It is -1 until S_PlayerRefreshTime starts the loop, is
        /// handed back to DoLoop on later replies, and is cleared in OnClose.
        /// </summary>
        int tickID = -1;

        bool havaJjcShopRefreshTime;
        /// <summary>
        /// UpdataShopTime sets these to true while the matching countdown is above one second. The
        /// type 1, 4 and 5 tab handlers ask for refresh times again only while theirs is false.
        /// </summary>
        bool haveOrdinaryShopRefreshTime;
        bool haveQuotaShopRefreshTime;
        bool haveDebrisShopRefreshTime;
        bool haveJjcShopRefreshTime;

        /// <summary>
        /// Nobility row for the player's nobility id, read again on each open. Its fragshopres is
        /// the type 5 refresh limit and the total shown in the refresh-count text.
        /// </summary>
        tab.NobilityBean debrisShopNobilityCfg;
        /// <summary>
        /// Gives the MVC framework the UI package path and the view level.
        /// </summary>
        public ShopView() {
            resPath = "ui/Shop";
            lv = com.fentavan.mvc.MvcConst.View_Lv_1;
        }

        /// <summary>
        /// Runs once per view instance, before any open. It binds the generated UI classes,
        /// registers the server reply handlers and the item-change notice, fills header texts from
        /// tables, and wires the buttons.
        /// </summary>
        public override void Init() {
            game.ui.Shop.ShopBinder.BindAll();
            InitContainer(game.ui.Shop.UI_ShopView.CreateInstance());

            onCmd(constant.CmdConst.S_ShopList,S_ShopList);
            onCmd(constant.CmdConst.S_BuyItemInShop,S_BuyItemInShop);
            onCmd(constant.CmdConst.S_RefreshShopList, S_RefreshShopList);
            onCmd(constant.CmdConst.S_PlayerRefreshTime, S_PlayerRefreshTime);

            OnMvc(NC.ItemDB_Refresh, ItemDB_Refresh);
            // Item 11 labels the header currency with its name and icon. Its count is set a few
            // lines below and kept current by ItemDB_Refresh.
            var tab = TableManager.GetXQItemData(11);
            if (tab != null) {
                container.m_buyEXpendText.text = "拥有" + tab.name;
                container.m_expendIconImg1.url = UICommonUtils.GetItemIconUrl(tab.icon);
            }
            var refreshShopCfg = TableManager.GetShopConfigData(5);
            if (refreshShopCfg != null) {
                // The first entry of shop config 5's refresh cost supplies the refresh button's
                // icon and price, so refreshCost must hold at least one entry.
                container.m_updataIcon.url = UICommonUtils.GetItemIconUrl(refreshShopCfg.refreshCost[0].itemId);
                container.m_updataCurrencyNum.text = refreshShopCfg.refreshCost[0].itemNum.ToString();
            }
            container.m_expendNum2.text = DB.ItemDB.GetCountByTid(11).ToString();
            OnMvc(NC.Shop_BuyClose, Shop_BuyClose);
            OnClick(container.m_closeBtn.onClick, CloseView);
            // Click handlers are attached here, once per instance, and not in OnOpen, so reopening
            // the view does not add them again.
            BtnOnClick();
        }

        /// <summary>
        /// Redraws the header count of item 11 whenever the item database sends a change notice.
        /// </summary>
        void ItemDB_Refresh(object data) {
            container.m_expendNum2.text = DB.ItemDB.GetCountByTid(11).ToString();
        }

        /// <summary>
        /// Sends an analytics event, then opens whatever view ViewControlUtils returns for this
        /// one.
        /// </summary>
        void CloseView(FairyGUI.EventContext context) {
            AnalysisManager.instance.Send("SC_FH");
            com.fentavan.mvc.Mvc.Open(ViewControlUtils.ReturnView(Name));
        }

        void Shop_BuyClose(object data) {
        }

        /// <summary>
        /// The parameter picks the first tab and is unboxed as an int: 5 or 3 selects that type and
        /// requests its list and the refresh times. Null requests list 1, and any other int sends
        /// no list request. For example, opening with 3 sets shopType to 3 and sends ShopList(3).
        /// </summary>
        public override void OnOpen(object param) {

            if (param != null) {
                int openViewType = (int)param;
                if (openViewType == 5) {
                    shopType = 5;
                    protocol.SocketRequests.ShopList(5);
                    protocol.SocketRequests.PlayerRefreshTime();
                }

                if (openViewType == 3) {
                    shopType = 3;
                    protocol.SocketRequests.ShopList(3);
                    protocol.SocketRequests.PlayerRefreshTime();
                }
            }
            else {
                protocol.SocketRequests.ShopList(1);
                protocol.SocketRequests.PlayerRefreshTime();
            }
            debrisShopNobilityCfg = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            OnMvc(NC.Currency_Change, Currency_Change);
            // Requests the auction list with empty filters only to drive the auction button's red
            // point; SetAuctionBtnRedPoint, registered on the next line, handles the reply.
            protocol.SocketRequests.PublicAuctionList(0,0,0,0,0,0,0,"");
            onCmd(constant.CmdConst.S_PublicAuctionList,SetAuctionBtnRedPoint);
            bool isThere = false;
            // The auction button is shown only when the main icon list holds an entry with id 8.
            for (int i = 0; i < DB.MainDB.MainIconList.Count; i++) {
                if (DB.MainDB.MainIconList[i].id == 8) {
                    isThere = true;
                    break;
                }
            }

            container.m_auctionBtn.visible = isThere;

        }

        /// <summary>
        /// Changes the red point only while the auction button is visible. It turns on when the
        /// reply lists more than one entry, so a count of 1 hides it and a count of 2 shows it.
        /// </summary>
        void SetAuctionBtnRedPoint(object data) {
            var res = (proto.PublicAuctionListResponse)data;
            if (container.m_auctionBtn.visible) {
                container.m_redPoint6.visible = res.list.Count > 1;
            }
        }
        

        void Currency_Change(object data) {
        }

        /// <summary>
        /// Only entries of types 1, 3, 4 and 5 are stored, and any other type is ignored. The
        /// countdowns are drawn at once and then every 1000 ms by the loop.
        /// </summary>
        void S_PlayerRefreshTime(object data) {
            var res = (proto.PlayerRefreshTimeResponse)data;
            for (int i = 0;i < res.list.Count;i++) {
                var item = res.list[i];
                if (item.type == 1) {
                    ordinaryShopRefreshTime = item.refreshTime;
                }
                if (item.type == 3) {
                    jjcShopRefreshTime = item.refreshTime;
                }
                if (item.type == 4) {
                    quotaShopRefreshTime = item.refreshTime;
                }
                if (item.type == 5) {
                    debrisShopRefreshTime = item.refreshTime;
                }
            }

            UpdataShopTime();
            tickID = Script.core.u3d.tick.UnityTick.timer.DoLoop(1000, UpdataShopTime, tickID);
        }

        void BtnOnClick() {
            container.m_updataBtn.onClick.Add(UpdataShop);
            container.m_limitShopBtn.onClick.Add(UndataOrdinaryShop);
            container.m_goldShopBtn.onClick.Add(UpdataQuotaShop);
            container.m_payShopBtn.onClick.Add(UpdataDebrisShop);
            container.m_auctionBtn.onClick.Add(OpenAuction);
            container.m_jjcShopBtn.onClick.Add(UpdataJjcShop);
        }
        
        /// <summary>
        /// Tab handler for type 3: it sets the current type, requests that list, and sends an
        /// analytics event and a tracking dot. The handlers below for types 5, 4 and 1 follow the
        /// same order.
        /// </summary>
        void UpdataJjcShop(FairyGUI.EventContext context) {
            AnalysisManager.instance.Send("SC_JJQ");
            com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.store_Sports_shopBtn);
            shopType = 3;
            protocol.SocketRequests.ShopList(3);
            if (!havaJjcShopRefreshTime) {
                protocol.SocketRequests.PlayerRefreshTime();
            }
        }

        /// <summary>
        /// Records a tracking dot, then opens the auction view on top of the shop.
        /// </summary>
        private void OpenAuction() {
            com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.store_auction_companyBtn);
            com.fentavan.mvc.Mvc.Open(AuctionShopView.Name);
        }

        void UpdataDebrisShop() {
            AnalysisManager.instance.Send("SC_SPQ");
            com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.chip_StoreBtn);
            shopType = 5;
            protocol.SocketRequests.ShopList(5);
            if (!haveDebrisShopRefreshTime) {
                protocol.SocketRequests.PlayerRefreshTime();
            }
        }

        /// <summary>
        /// Type 4 tab: unlike the other tabs, it sends no analytics event and no tracking dot
        /// before the request.
        /// </summary>
        void UpdataQuotaShop() {
            shopType = 4;
            protocol.SocketRequests.ShopList(4);
            if (!haveQuotaShopRefreshTime) {
                protocol.SocketRequests.PlayerRefreshTime();
            }
        }

        void UndataOrdinaryShop() {
            AnalysisManager.instance.Send("SC_PTQ");
            com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.General_StoreBtn);
            shopType = 1;
            protocol.SocketRequests.ShopList(1);
            if (!haveOrdinaryShopRefreshTime) {
                protocol.SocketRequests.PlayerRefreshTime();
            }
        }

        /// <summary>
        /// The refresh button acts on the current tab only; type 3 sends nothing. Types 1 and 4 are
        /// checked against refreshLimit in shop configs 1 and 4, and type 5 against the nobility
        /// row. For example, with refreshLimit 3 and ordinaryShopCount 3, a popup appears and no
        /// request is sent.
        /// </summary>
        void UpdataShop() {
            AnalysisManager.instance.Send("SC_SPQ_SX");
            var config = TableManager.GetShopConfigData(1);
            var honorConfig = TableManager.GetShopConfigData(4);
            var itemConfig = TableManager.GetShopConfigData(5);

            if(shopType == 1) {
                if(ordinaryShopCount >= config.refreshLimit) {
                    com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, "普通商店刷新次数不足。");
                    return;
                }
                else {
                    // The second argument differs by type: 5 for type 1, and 2 for types 4 and 5.
                    protocol.SocketRequests.RefreshShopList(shopType, 5);
                }
            }
            
            if(shopType == 4) {
                if (quotaShopCount >= honorConfig.refreshLimit) {
                    com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, "限时商店刷新次数不足。");
                    return;
                }
                else {
                    protocol.SocketRequests.RefreshShopList(shopType, 2);
                }
            }

            if(shopType == 5) {
                com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.chip_Store_RefreshBtn);
                if (debrisShopCount >= debrisShopNobilityCfg.fragshopres) {
                    com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, "碎片商店刷新次数不足。");
                    return;
                }
                else {
                    protocol.SocketRequests.RefreshShopList(shopType, 2);
                }
            }
        }

        /// <summary>
        /// The reply's list replaces the current type's list, and that type's used-refresh count
        /// goes up by one. UpdataList then resets numItems so the cells redraw from the new list.
        /// Type 3 is not handled here.
        /// </summary>
        void S_RefreshShopList(object data) {
            var res = (proto.RefreshShopListResponse)data;
            if(shopType == 1) {
                ordinaryShopList = res.list;
                ordinaryShopCount+=1;
            }
            if(shopType == 4) {
                quotaShopList = res.list;
                quotaShopCount += 1;
            }
            if(shopType == 5) {
                debrisShopList = res.list;
                debrisShopCount+=1;
            }
            UpdataList();
        }

        /// <summary>
        /// Only resets numItems, relying on the item renderer that InitList bound earlier for the
        /// same list.
        /// </summary>
        void UpdataList() {
            if (shopType == 1) {
                container.m_ordinaryShopList.numItems = ordinaryShopList.Count;
            }
            else if (shopType == 4) {
                container.m_quotaShopList.numItems = quotaShopList.Count;
            }
            else if (shopType == 5) {
                container.m_debrisShopList.numItems = debrisShopList.Count;
            }

            // The refresh-count text is always computed from the type 5 figures, whatever the tab.
            // For example, fragshopres 5 and debrisShopCount 2 show 3/5.
            container.m_updataTime.text = "今日可刷新次数  ([color=#F4927E]" + (debrisShopNobilityCfg.fragshopres - debrisShopCount )+ "[/color]/"+debrisShopNobilityCfg.fragshopres+")";
        }
        /// <summary>
        /// The bought item is found in the current tab's list by the id of the item kept in
        /// ShopBuy, and only that cell is redrawn; a list that no longer holds it is left as is.
        /// shopType was set from the item's table type in ShopBuy, so the right list is chosen.
        /// </summary>
        void S_BuyItemInShop(object data) {
            var res = (proto.BuyItemInShopResponse)data;

            // Closes the quantity view, if one was opened, before the cell is redrawn.
            com.fentavan.mvc.Mvc.Close(Script.game.module.shop.ShopBuyView.Name, false);
            if (shopType == 1) {
                var index = ordinaryShopList.FindIndex(x => x.id == shopBuyItem.id);
                if (index < 0) return;
                // The purchase count is added to isBuy locally, so the sold-out state updates
                // without fetching the list again. For example, with pay_limit 3, isBuy 2 plus a
                // count of 1 reaches 3, and the cell redraws as sold out.
                ordinaryShopList[index].isBuy += res.count;
                // Redraws the child at the same position as the item in the list.
                OrdinaryItemRender(index, FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(container.m_ordinaryShopList.GetChildAt(index)));
            }
            else if (shopType == 3) {
                var index = jjcShopList.FindIndex(x => x.id == shopBuyItem.id);
                if (index < 0) return;
                jjcShopList[index].isBuy += res.count;
                JjcItemRender(index, FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(container.m_jjcShopList.GetChildAt(index)));
            }
            else if (shopType == 4) {
                var index = quotaShopList.FindIndex(x => x.id == shopBuyItem.id);
                if (index < 0) return;
                quotaShopList[index].isBuy += res.count;
                QuotaItemRender(index, FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(container.m_quotaShopList.GetChildAt(index)));
            }
            else if (shopType == 5) {
                var index = debrisShopList.FindIndex(x => x.id == shopBuyItem.id);
                if (index < 0) return;
                debrisShopList[index].isBuy += res.count;
                DebrisItmeRender(index, FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(container.m_debrisShopList.GetChildAt(index)));
            }
        }

        /// <summary>
        /// Copies the reply into the current type's list after clearing it, and seeds the
        /// used-refresh counts for types 1, 4 and 5. Type 3 instead switches the page controller to
        /// index 3. InitList then binds and redraws the list.
        /// </summary>
        void S_ShopList(object data) {
            var res = (proto.ShopListResponse)data;

            if(shopType == 1) {
                ordinaryShopList.Clear();
                for (int i = 0;i < res.list.Count;i++) {
                    var item =res.list[i];
                    ordinaryShopList.Add(item);
                }
                ordinaryShopCount = res.count;
            }
            else if(shopType == 3) {
                jjcShopList.Clear();
                for (int i = 0;i < res.list.Count;i ++) {
                    var item = res.list[i];
                    jjcShopList.Add(item);
                }
                container.m_selectIndex.selectedIndex = 3;
            }
            else if(shopType == 4) {
                quotaShopList.Clear();
                for (int i = 0; i < res.list.Count; i++) {
                    var item = res.list[i];
                    quotaShopList.Add(item);
                }
                quotaShopCount = res.count;
            }
            else if (shopType == 5) {
                debrisShopList.Clear();
                for (int i = 0; i < res.list.Count; i++) {
                    var item = res.list[i];
                    debrisShopList.Add(item);
                }
                debrisShopCount = res.count;
            }

            InitList();
        }

        /// <summary>
        /// Runs on each loop tick. It turns each stored refresh time into whole seconds remaining,
        /// updates the countdown texts, red points and pending flags, and requests the current
        /// tab's list when its countdown is at or below one second.
        /// </summary>
        void UpdataShopTime() {
            DateTime SystemTime = System.DateTime.Now;
            SystemTime = SystemTime.ToUniversalTime();
            // Subtracting the DateTime ticks of 1970-01-01 and dividing by 10000 ticks per
            // millisecond gives the current time in Unix milliseconds.
            long timeStamp = (SystemTime.Ticks - 621355968000000000) / 10000;
            // Integer division truncates to whole seconds. For example, 90,500 ms ahead gives 90
            // s, which shows as 00:01:30.
            long ordinaryShopTime = (ordinaryShopRefreshTime - timeStamp)/1000;
            // Casts the seconds to int for the TimeSpan constructor of hours, minutes and seconds.
            TimeSpan difordinary = new TimeSpan(0,0,(int)ordinaryShopTime);
            if(ordinaryShopTime <= 1) {
                if(shopType == 1) {
                    protocol.SocketRequests.ShopList(shopType);
                }
            }
            long quotaShopTime = (quotaShopRefreshTime - timeStamp)/1000;
            TimeSpan difquota = new TimeSpan(0, 0, (int)quotaShopTime);
            long debrisShopTime = (debrisShopRefreshTime - timeStamp) / 1000;
            TimeSpan difdebris = new TimeSpan(0, 0, (int)debrisShopTime);
            
            if(debrisShopTime <= 1) {
                if (shopType == 5) {
                    protocol.SocketRequests.ShopList(shopType);
                }
            }

            long jjcShopTime = (jjcShopRefreshTime - timeStamp) / 1000;
            TimeSpan difjjc = new TimeSpan(0,0,(int)jjcShopTime);

            if(jjcShopTime <= 1) {
                if(shopType == 3) {
                    protocol.SocketRequests.ShopList(shopType);
                }
            }

            // Red points are shown for types 1, 5 and 3 once a countdown is at 1 second or less;
            // type 4 has no red point here.
            container.m_redPoint1.visible = ordinaryShopTime <= 1;
            container.m_redPoint5.visible = debrisShopTime <= 1;
            container.m_jjcRedPoint.visible = jjcShopTime <=1;

            // Any countdown below 1 second shows zeros; otherwise SetTime formats the remaining
            // time.
            container.m_updateTime0.text = ordinaryShopTime < 1 ? "刷新时间：00:00:00" :"刷新时间：" + SetTime(difordinary);
            container.m_updateTime1.text = quotaShopTime < 1 ? "刷新时间：00:00:00" : "刷新时间：" +SetTime(difquota);
            container.m_updateTime2.text = debrisShopTime < 1 ? "刷新时间：00:00:00" :"刷新时间：" + SetTime(difdebris);
            container.m_updateTime3.text = jjcShopTime <1 ? "刷新时间：00:00:00" : "刷新时间：" + SetTime(difjjc);
            // True only above one second, so clicking a tab whose countdown is at 1 second or less
            // asks for refresh times again.
            haveOrdinaryShopRefreshTime = ordinaryShopTime > 1;
            haveQuotaShopRefreshTime = quotaShopTime > 1;
            haveDebrisShopRefreshTime = debrisShopTime > 1;
            haveJjcShopRefreshTime = jjcShopTime > 1;
            // Broadcasts whether any of types 1, 5 or 3 is due, so other views can show a shop red
            // point.
            if (ordinaryShopTime <= 1 || debrisShopTime <= 1 || jjcShopTime <= 1) {
                com.fentavan.mvc.Mvc.Send(NC.Shop_RedPoint, true);
            }
            else {
                com.fentavan.mvc.Mvc.Send(NC.Shop_RedPoint, false);
            }

            // Stores 1 under a key for each player id while the type 3 countdown is due, and 0
            // otherwise.
            if (jjcShopTime > 1) {
                PlayerPrefs.SetInt("ArenaPoint" + DB.MainDB.playerInfoStruct.id, 0);
            }
            else {
                PlayerPrefs.SetInt("ArenaPoint" + DB.MainDB.playerInfoStruct.id, 1);
            }
        }

        /// <summary>
        /// Formats a span as hh:mm:ss, adding a day count once the floored total hours reach 24.
        /// For example, 90061 s is 25 h 1 min 1 s, which gives 1天01:01:01.
        /// </summary>
        string SetTime(TimeSpan timeSpan) {
            string time = "";
            if (Math.Floor(timeSpan.TotalHours) >= 24) {
                int day = Convert.ToInt32(Math.Floor(timeSpan.TotalHours))/24;
                time =  day+"天" + (Math.Floor(timeSpan.TotalHours)-day*24).ToString().PadLeft(2, '0')
                    + ":" + timeSpan.Minutes.ToString().PadLeft(2, '0')
                    + ":" + timeSpan.Seconds.ToString().PadLeft(2, '0');
            }
            else {
                time = Math.Floor(timeSpan.TotalHours).ToString().PadLeft(2, '0')
                    + ":" + timeSpan.Minutes.ToString().PadLeft(2, '0')
                    + ":" + timeSpan.Seconds.ToString().PadLeft(2, '0');
            }

            return time;
        }

        /// <summary>
        /// Binds the current tab's renderer, then sets numItems, which draws each cell through that
        /// renderer. The refresh button is hidden when the current type's shop config has a
        /// refreshLimit of 0.
        /// </summary>
        void InitList() {
            shopConfig = TableManager.GetShopConfigData(shopType);
            if (shopType == 1) {
                container.m_ordinaryShopList.itemRenderer = OrdinaryItemRender;
                container.m_ordinaryShopList.numItems = ordinaryShopList.Count;
            }
            else if(shopType == 3) {
                container.m_jjcShopList.itemRenderer = JjcItemRender;
                container.m_jjcShopList.numItems = jjcShopList.Count;
                container.m_expendNum2.text = DB.ItemDB.GetCountByTid(11).ToString();
            }
            else if (shopType == 4) {
                container.m_quotaShopList.itemRenderer = QuotaItemRender;
                container.m_quotaShopList.numItems = quotaShopList.Count;
            }
            else if (shopType == 5) {
                container.m_debrisShopList.itemRenderer = DebrisItmeRender;
                container.m_debrisShopList.numItems = debrisShopList.Count;
                container.m_updataTime.text = "今日可刷新次数([color=#F4927E]" + (debrisShopNobilityCfg.fragshopres - debrisShopCount )+ "[/color]/"+debrisShopNobilityCfg.fragshopres+")";
            }

            if(shopConfig.refreshLimit == 0) {
                container.m_updataBtn.visible = false;
            }
            else {
                container.m_updataBtn.visible = true;
            }
        }
        
        /// <summary>
        /// Each of the four renderers takes the item at the cell's index from its own type's list
        /// and passes it to UpdataShopItem.
        /// </summary>
        void JjcItemRender(int index,FairyGUI.GObject item) {
            var singShop = FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(item);
            var shopItem = jjcShopList[index];
            UpdataShopItem(singShop, shopItem);
        }

        void DebrisItmeRender(int index, FairyGUI.GObject item) {
            var singShop = FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(item);
            var shopItem = debrisShopList[index];
            UpdataShopItem(singShop, shopItem);
        }

        void QuotaItemRender(int index, FairyGUI.GObject item) {
            var singShop = FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(item);
            var shopItem = quotaShopList[index];
            UpdataShopItem(singShop, shopItem);
        }

        void OrdinaryItemRender(int index, FairyGUI.GObject item) {
            var singShop = FairyILRObject.Cast<game.ui.Shop.UI_ShopItemView>(item);
            var shopItem = ordinaryShopList[index];
            UpdataShopItem(singShop, shopItem);
        }

        /// <summary>
        /// Draws one cell from three rows: the shop row found by the item's itemId, the item row,
        /// and the shop config for the shop row's type. The config's refreshType, 3, 2 or 1,
        /// chooses the label for the purchase limit.
        /// </summary>
        void UpdataShopItem(game.ui.Shop.UI_ShopItemView singShop , proto.ShopItemStruct shopItem) {
            var shopTab = TableManager.getData<tab.ShopBean>("Shop", shopItem.itemId);
            var itemTab = TableManager.GetXQItemData(shopTab.item_tid);
            var shoptybeTab = TableManager.GetShopConfigData(shopTab.type);

            var itemName = itemTab.name;
            var buyBtnIcon = TableManager.GetXQItemData(shopTab.pay_type).icon;

            if (shoptybeTab.refreshType == 3) {
                //seet the buyLimitMax name;
                singShop.m_buyText.text = shopTab.pay_limit == 0 ? "" : "每周限购：";
                singShop.m_buyNumText.text = shopTab.pay_limit == 0 ? "" : shopItem.isBuy + "/" + shopTab.pay_limit;
            }
            else if (shoptybeTab.refreshType == 2) {
                singShop.m_buyText.text = shopTab.pay_limit == 0 ? "" : "购买次数：";
                singShop.m_buyNumText.text = shopTab.pay_limit == 0 ? "" : shopItem.isBuy + "/" + shopTab.pay_limit;
            }
            else if (shoptybeTab.refreshType == 1) {
                singShop.m_buyText.text = shopTab.pay_limit == 0 ? "" : "每日限购：";
                singShop.m_buyNumText.text = shopTab.pay_limit == 0 ? "" : shopItem.isBuy + "/" + shopTab.pay_limit;
            }

            // A pay_limit of 0 means no limit: the labels are empty, the limit group is hidden,
            // and no sold-out mask is shown.
            singShop.m_buyGroup.visible = shopTab.pay_limit != 0;
            if (shopTab.pay_limit != 0) {
                // An item is sold out once isBuy reaches pay_limit; its buy button then stops
                // taking touches.
                bool isSellOut = shopItem.isBuy >= shopTab.pay_limit;
                singShop.m_mask1.visible = singShop.m_sell_out_img.visible = isSellOut;
                singShop.m_buyBtn.touchable = !isSellOut;
            }
            else {
                singShop.m_sell_out_img.visible = singShop.m_mask1.visible = false;
            }
            
            // The item model is stored on the icon so OnTouchBeginItem can read it back from the
            // sender.
            NewItemModel item = new NewItemModel().SetItemLocalData(shopTab.item_tid,shopTab.item_num);
            UICommonUtils.SetRewardItem(singShop.m_itemIcon, item, true);
            singShop.m_itemIcon.data = item;
            singShop.m_itemIcon.onTouchBegin.Add(OnTouchBeginItem);
            // An equipment item whose equip row has pos 7 opens a configuration-error popup while
            // the cell is drawn.
            if(itemTab.type == 3 && TableManager.GetEquipData(itemTab.id).pos == 7) {
                com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, "配置错误,配置了翅膀。");
            }
            if (itemTab.type == 3) {
                ColorQualityUtils.GetColorByQuality(shopTab.quality);
            }
            else {
                ColorQualityUtils.GetColorByQuality(itemTab.quality);
            }
            singShop.m_itemName.text = itemName ?? "";
            singShop.m_buyBtn.icon = UICommonUtils.GetItemIconUrl(buyBtnIcon);
            singShop.m_buyBtn.title = shopTab.price+"";
            singShop.m_line.visible = shopTab.original_price != 0;
            // The discount image and text appear only for a non-null, non-empty discount string.
            singShop.m_disCountImg.visible = singShop.m_discountText.visible = shopTab.discount != null && shopTab.discount != "";
            singShop.m_discountText.text = shopTab.discount;
            singShop.m_originalPrice.visible = shopTab.original_price != 0;
            singShop.m_originalPrice.text = shopTab.original_price != 0 ?"原价："+ shopTab.original_price : "";
            // The buy button carries the cell's ShopItemStruct, which ShopBuy reads back from the
            // sender.
            singShop.m_buyBtn.data = shopItem;
            singShop.m_buyBtn.onClick.Add(ShopBuy);

            if(itemTab.type == 3) {
                var arg = new EquipPreView.Arg();
                arg.equipQuality = shopTab.quality;
                arg.equipId = shopTab.item_tid;
                arg.type = 0;
            }

            if(itemTab.type == 4) {
                singShop.data = shopTab.item_tid;

                var arg = new HeroPreView.Arg();
                arg.tid = shopTab.item_tid;
                arg.type = 1;
            }
            
        }

        /// <summary>
        /// Picks the detail popup by item kind, positioned at the icon in root-local coordinates.
        /// Type 3 opens the equipment detail, type2 21 or type 4 opens hero tips when the item row
        /// exists, and anything else opens the generic item info.
        /// </summary>
        void OnTouchBeginItem(FairyGUI.EventContext context) {
            var target = (FairyGUI.GObject)context.sender;
            var item = (NewItemModel)((FairyGUI.GObject)context.sender).data;
            var arg = new ItemInfoArg(item, UIManager.instance.Root.WorldToLocal(target.displayObject.gameObject.transform.position));

            if(item.type == 3) {
                var equipItem = new NewEquipModel().SetEquipLocalData(item.tid);
                com.fentavan.mvc.Mvc.Open(EquipDetailView.Name, new module.EquipFitter.EquipFitterPopupView.Arg() {
                            data = equipItem,
                            pos = UIManager.instance.Root.WorldToLocal(target.displayObject.gameObject.transform.position),
                        });
            }
            else if(item.type2 == 21 || item.type == 4) {
                var hero = TableManager.GetXQItemData(item.tid);
                if (hero != null)
                    com.fentavan.mvc.Mvc.Open(HeroManalTipsView.Name, new HeroManalTipsViewArg(hero.effect_param1, false));
            }
            else {
                com.fentavan.mvc.Mvc.Open(ItemInfoPopupView.Name, arg);
            }
        }

        /// <summary>
        /// Reads the pressed cell's item and records a tracking dot for shop types 1, 5 and 3.
        /// </summary>
        void ShopBuy(FairyGUI.EventContext context) {
            shopBuyItem = (proto.ShopItemStruct)((FairyGUI.GObject)context.sender).data;
            var shopTab = TableManager.GetShopData(shopBuyItem.itemId);
            if (shopTab.type == 1) {
                com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.General_Store_buyBtn);
            }
            else if (shopTab.type == 5) {
                com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.chip_Store_buyBtn);
            }
            else if (shopTab.type == 3) {
                com.fentavan.manager.DotManager.PlayerDot(Script.game.constant.DotConst.Sports_shop_buyBtn);
            }
            var itemTab = TableManager.GetXQItemData(shopTab.item_tid);
            shopType = shopTab.type;
            // A pay_limit other than 1 opens the quantity view with the item; for example, 0
            // (unlimited) goes there. A pay_limit of exactly 1 buys one item at once, unless it is
            // equipment and the equipment bag is full.
            if (shopTab.pay_limit != 1 ) {
                com.fentavan.mvc.Mvc.Open(Script.game.module.shop.ShopBuyView.Name, shopBuyItem);
            }
            else {
                if(itemTab.type == 3 && DB.NewEquipDB.IsFullEquipBag()) {
                    com.fentavan.mvc.Mvc.Open(MessagePopupView.Name,"装备背包已满。");
                    return;
                }
                num = 1;
                game.protocol.SocketRequests.BuyItemInShop(shopType, shopBuyItem.itemId, num ,shopBuyItem.id);
            }
        }

        /// <summary>
        /// Stops the countdown loop so it does not keep running after the view closes.
        /// </summary>
        public override void OnClose() {
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(tickID);
        }
    }
}
