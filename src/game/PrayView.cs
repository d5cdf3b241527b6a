/*
 * Runs the prayer (draw) screen. It shows currency totals, the prayer-value progress bar, the
 * three prayer-value chests and the cost of single and ten-draw prayers. Init wires socket
 * replies, MVC notifications and button handlers once, and OnOpen loads the chest list and the
 * Pray table row before the first render. A draw goes from OnePray/TenPray through the button
 * effect to PrayClipComplecte, which sends the request; S_DrawPray then plays the result and asks
 * for fresh prayer info. Chest clicks either preview the rewards in m_BoxAwardList or request the
 * chest through S_DrawIntegralBox. Long-pressing a previewed reward opens an item popup, and
 * releasing the touch anywhere on the view closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.protocol;
using game.proto;
using Script.core.u3d.tick;
using Script.game.constant;
using LitJson;
using UnityEngine;
using game.ui.Pray;
using game.module.pray;
using game.tab;
using game.module.tips;

namespace game
{
    public class PrayView : FairyBaseView<UI_PrayView, object, object>
	{
        public static readonly string Name = typeof(PrayView).FullName;

        /// <summary>
        /// 祈愿总数
        /// </summary>
        List<PrayIntegralStruct> prayIntegral;
        PrayIntegralStruct prayBox;
        int prayBoxIntegral;    //点击的祈愿宝箱的分数
        int prayBoxIndex;       //点击的祈愿宝箱的id
        string prayItemImg;     //祈愿物品的图标
        string prayGoldImg;     //代币的图标
        string prayCouponImg;   //优惠券的图片
        /// <summary>
        /// Today's single and ten-draw counts, copied from DB.MainDB on open; the limit checks in
        /// OnePray/TenPray read DB.MainDB directly instead.
        /// </summary>
        int oneCount;
        int tenCount;

        PrayBean prayCfg;
        ItemBean cfg;
        string couponUrl;
        string goldUrl ;
        string prayItemUrl ;
        string addUrl;
        /// <summary>
        /// Number of draws to request once the effect finishes: 1 from OnePray, 10 from TenPray.
        /// </summary>
        int prayTime;
        /// <summary>
        /// Handle of the pending long-press timer, kept so OnTouchEnd can clear it before it fires.
        /// </summary>
        int onTouchTick;
        bool isOnTouch;
        /// <summary>
        /// Which reward list (0 = 500, 1 = 1000, 2 = 1500 threshold) BoxAwardRenderer reads, set by
        /// DrawPrayBox before it sets numItems.
        /// </summary>
        int clickBoxIndex;

        /// <summary>
        /// Attached to each chest component's data by ItemRender, so DrawPrayBox can recover the
        /// component and its threshold from the click sender.
        /// </summary>
        public class Arg
        {
            public UI_prayValueBox item;
            public int prayBoxIntegral;
        }

        public PrayView()
        {
            resPath = "ui/Pray";
            lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            PrayBinder.BindAll();
            InitContainer(UI_PrayView.CreateInstance());

            couponUrl = UICommonUtils.GetProperty32X32Url(2);
            goldUrl = UICommonUtils.GetProperty32X32Url(1);
            prayItemUrl = UICommonUtils.GetProperty32X32Url(101);
            addUrl = UICommonUtils.GetCommonUrl("add_img");

            // Red-point state for the two draw buttons is driven by RedPointManager under these
            // paths, not by this view.
            RedPointManager.BindingGameObject(RedPointPaths.PrayOneBtn, container.m_oneBtnRed);
            RedPointManager.BindingGameObject(RedPointPaths.PrayTenBtn, container.m_tenBtnRed);

            // Server replies arrive through these handlers: a normal draw result and a chest claim
            // result.
            onCmd(CmdConst.S_DrawPray, S_DrawPray);
            onCmd(CmdConst.S_DrawIntegralBox, S_DrawIntegralBox);

            OnMvc(NC.Currency_Change, Currency_Change);
            // The chest list's renderer is set later in InitPrayView; the reward preview renderer
            // is set here because it only depends on clickBoxIndex.
            container.m_BoxAwardList.itemRenderer = BoxAwardRenderer;

            BtnOnClick();

            container.m_currencyIcon1.url = UICommonUtils.GetItemIconUrl(1);
            container.m_currencyIcon2.url = UICommonUtils.GetItemIconUrl(2);
            container.m_currencyIcon3.url = UICommonUtils.GetItemIconUrl(101);

            ///刷新道具红点
            OnMvc(NC.ItemDB_Refresh, RefreshPray);
            ///刷新英雄红点
            OnMvc(NC.Update_Pray, RefreshPray);
            //触摸松开
            container.onTouchEnd.Add(OnTouchEnd);
        }

        void Currency_Change(object data)
        {
            // Only currency types 1 and 2 change the draw cost display; any other type or a null
            // payload is ignored.
            if (data != null)
            {
                int type = Convert.ToInt32(data);
                if (type == 2 || type == 1)
                {
                    //刷新抽卡消耗
                    ShowPrayExpend();
                }
            }
        }

        void Pray_RedPoint(object data)
        {
            // Registered on Pray_GetAward in OnOpen; it only logs the hero manual reward flag.
            GameLog.CaoInfo1($"DB.HeroDB.HaveManualReward():{DB.HeroDB.HaveManualReward()}");
        }

        public override void OnOpen(object param)
        {
            // UpView is closed while this screen is open and reopened by OnClose.
            OnMvc(NC.Pray_GetAward, Pray_RedPoint);
            Mvc.Close(UpView.Name, false);
            prayIntegral = DB.MainDB.prayIntegralStruct;
            // Missing prayer data is logged and the view closes, since the code after this indexes
            // the chest list and reads entry 2.
            if (prayIntegral == null || prayIntegral.Count == 0)
            {
                Debug.LogError("没有祈愿数据");
                Close();
                return;
            }
            // The Pray table row with id 1 supplies every cost, limit, rule text and chest reward
            // list used below.
            oneCount = DB.MainDB.prayOneCount;
            tenCount = DB.MainDB.prayTenCount;
            prayCfg = TableManager.getData<PrayBean>("Pray", 1);
            container.m_tips.text = prayCfg.rule;
            
            // RefreshPray runs SetVisble before InitPrayView has set the chest renderer, so on
            // first open it is InitPrayView's numItems assignment that actually renders the
            // chests.
            RefreshPray(null);
            InitPrayView();
        }

        void S_DrawIntegralBox(object data)
        {
            var respone = (DrawIntegralBoxResponse)data;

            // prayBoxIntegral is compared with the server's new prayer value: a mismatch
            // re-renders the whole chest list, a match only re-renders the chest at prayBoxIndex.
            // Both run before the local copy below is updated.
            if (prayBoxIntegral != respone.prayValue)
            {
                RefreshAll();
            }
            else
            {
                RefreshSingle();
            }

            //刷新本地副本
            DB.MainDB.prayIntegral = respone.prayValue;

            // Response entries are copied by position into DB.MainDB.prayIntegralStruct, so the
            // local list must hold at least as many entries as respone.draws.
            for (int i = 0; i < respone.draws.Count; i++)
            {
                int integral = respone.draws[i].integral;
                DB.MainDB.prayIntegralStruct[i].integral = integral;
                int status = respone.draws[i].status;
                DB.MainDB.prayIntegralStruct[i].status = status;
            }
            DB.MainDB.SetPrayRedPoint();
            // Re-renders with the values just stored.
            SetVisble();
        }

        void S_DrawPray(object data)
        {
            var respone = (DrawPrayResponse)data;
            List<CongratulationStruct> itemsObjs = new List<CongratulationStruct>();
            for (int i = 0; i < respone.items.Count; i++)
            {
                CongratulationStruct items = new CongratulationStruct
                {
                    itemAmount = respone.items[i].itemAmount,
                    itemId = respone.items[i].itemId,
                    bagId = respone.items[i].bagId
                };
                 itemsObjs.Add(items);
            }

            // PrayResultHandler shows the drawn items and calls SetVisble through UpdateView when
            // it is done.
            PrayResultHandler.Play(new PrayResultHandler.Arg
            {
                items = respone.items,
                UpdateView = () =>
                {
                    SetVisble();
                }
            });
            // The counters and prayer value are not updated locally here; they come back from this
            // info request.
            SocketRequests.GetPrayInfo();
        }

        /// <summary>
        /// Handles a guide draw reply: it shows one hero (amount 1) in the congratulation view and
        /// updates the local prayer value and single-draw count itself.
        /// </summary>
        void S_DrawGuidePray(object data)
        {
            var respone = (GuideDrawPrayResponse)data;
            List<CongratulationStruct> itemsObjs = new List<CongratulationStruct>();
            
                CongratulationStruct items = new CongratulationStruct
                {
                    itemAmount = 1,
                    itemId = respone.heroId,
                    bagId = respone.bagId
                };
                itemsObjs.Add(items);
            
            //刷新本地副本
            DB.MainDB.prayIntegral = respone.prayValue;
            // Counts as a single draw toward the daily one_astrict limit checked in OnePray.
            DB.MainDB.prayOneCount++;
            Mvc.Open(CongratulationGetIconView.Name, itemsObjs);

            SetVisble();
            DB.MainDB.SetPrayRedPoint();
        }

        void RefreshAll()
        {
            RefreshData();
            SetVisble();
            container.m_prayBoxList.numItems = prayIntegral.Count;
        }

        void RefreshSingle()
        {
            RefreshData();
            SetVisble();
            // Rebuilds only the chest whose index RefreshData derived from prayBoxIntegral.
            var ui = container.m_prayBoxList.GetChildAt(prayBoxIndex);
            ItemRender(prayBoxIndex, ui);
        }

        void RefreshPray(object data)
        {
            SetVisble();
        }

        void RefreshData()
        {
            // Maps a chest threshold to its list position: 500 → 0, 1000 → 1, 1500 → 2; any other
            // value leaves prayBoxIndex unchanged.
            if(prayBoxIntegral == 500)
            {
                prayBoxIndex = 0;
            }else if (prayBoxIntegral == 1000)
            {
                prayBoxIndex = 1;
            }else if (prayBoxIntegral == 1500)
            {
                prayBoxIndex = 2;
            }
        }

        /// <summary>
        /// Full redraw of currencies, prayer value, chests and draw costs; it reads
        /// prayIntegral[2], so the chest list must hold at least three entries.
        /// </summary>
        void SetVisble()
        {
            ///货币数目
            container.m_currencyNum1.text = UICommonUtils.GetFormatNum(DB.ItemDB.GetCountByTid(1));
            container.m_currencyNum2.text = UICommonUtils.GetFormatNum(DB.ItemDB.GetCountByTid(2));
            container.m_currencyNum3.text = UICommonUtils.GetFormatNum(DB.ItemDB.GetCountByTid(101));

            //祈愿值数目
            container.m_PrayIntegralNum.text = DB.MainDB.prayIntegral.ToString();
            // The progress bar's maximum is the third chest's threshold, e.g. 1500 with a current
            // value of 700 shows the bar a bit under half full.
            container.m_integralProgress.max = prayIntegral[2].integral;
            container.m_integralProgress.value = DB.MainDB.prayIntegral;
            
            //祈愿宝箱
            prayIntegral = DB.MainDB.prayIntegralStruct;
            container.m_prayBoxList.numItems = prayIntegral.Count;

            //抽卡消耗
            ShowPrayExpend();
        }

        void BtnOnClick()
        {
            container.m_tipsBtn.onClick.Add(ShowTips);
            container.m_tipsMask.onClick.Add(CloseTips);
            container.m_closeBtn.onClick.Add(CloseView);
            container.m_prayOneBtn.onClick.Add(OnePray);
            container.m_prayTenBtn.onClick.Add(TenPray);
            container.m_prayValBtn.onClick.Add(OnClickPrayValBtn);
            container.m_addBtn1.onClick.Add(OnClickCurrency1);
            container.m_addBtn2.onClick.Add(OnClickCurrency2);
            container.m_addBtn3.onClick.Add(OnClickCurrency3);
        }

        void OpenItemView(EventContext context)
        {
            var itemCfg = TableManager.GetItemData(101);
        }

        /// <summary>
        /// Sends a tracking dot and opens the hero manual popup.
        /// </summary>
        void OpenHeroManua(EventContext context) {
            DotManager.PlayerDot(DotConst.theogonyBtn);
            Mvc.Open(HeroManualPopupView.Name);
        }

        public override void OnClose()
        {
           // Pairs with the Mvc.Close of UpView in OnOpen.
           Mvc.Open(UpView.Name);
        }

        /// <summary>
        /// Leaving this screen returns to WorldView and reports the exit to analytics.
        /// </summary>
        void CloseView()
        {
            Close();
            Mvc.Open(WorldView.Name);
            AnalysisManager.instance.Send("ZH_FH");
        }

        /// <summary>
        /// 单抽
        /// </summary>
        void OnePray()
        {
            AnalysisManager.instance.Send("ZH_ZH1C");
            var itemNum1 = DB.ItemDB.GetCountByTid(prayCfg.one_draw_gold[1].id);    //代币
            var itemNum2 = DB.ItemDB.GetCountByTid(prayCfg.one_draw_gold[0].id);    //优惠券
            var itemNum3 = DB.ItemDB.GetCountByTid(prayCfg.one_draw_item[0].id);

            GameLog.WenDebug($"次数：{DB.MainDB.prayOneCount}");
            // The daily limit is checked first, so a player at the limit gets the message even
            // with enough draw items. Only one_draw_item[0] decides affordability; lacking it
            // opens the buy view, which calls SetVisble when it updates.
            if (DB.MainDB.prayOneCount >= prayCfg.one_astrict)
            {
                Mvc.Open(MessagePopupView.Name, "当天单抽次数已达上限。");
            }
            else if (itemNum3 < prayCfg.one_draw_item[0].count)
            {
                Mvc.Open(PrayBuyView.Name, new PrayBuyView.Arg {UpdateView = SetVisble});
            }
            else
            {
                prayTime = 1;
                // Both draw buttons are locked until PrayClipComplecte, so a second request cannot
                // start while the effect plays.
                container.m_prayOneBtn.touchable = container.m_prayTenBtn.touchable = false;
                container.m_prayEffect.Play(PrayClipComplecte);
            }
        }

        /// <summary>
        /// 十连抽
        /// </summary>
        void TenPray()
        {
            AnalysisManager.instance.Send("ZH_ZH10CI");
            var itemNum1 = DB.ItemDB.GetCountByTid(prayCfg.ten_draw_gold[1].id);    //代币
            var itemNum2 = DB.ItemDB.GetCountByTid(prayCfg.ten_draw_gold[0].id);    //优惠券
            var itemNum3 = DB.ItemDB.GetCountByTid(prayCfg.ten_draw_item[0].id);

            // Same order of checks as OnePray, against the ten-draw limit and ten_draw_item[0].
            if (DB.MainDB.prayTenCount >= prayCfg.ten_astrict)
            {
                Mvc.Open(MessagePopupView.Name, "当天10连抽次数已达上限。");
            }
            else if (itemNum3 < prayCfg.ten_draw_item[0].count)
            {
                Mvc.Open(PrayBuyView.Name, new PrayBuyView.Arg { UpdateView = SetVisble });
            }
            else
            {
                prayTime = 10;
                container.m_prayOneBtn.touchable = container.m_prayTenBtn.touchable = false;
                container.m_prayEffect.Play(PrayClipComplecte);
            }
        }

        /// <summary>
        /// 点击祈愿值按钮
        /// </summary>
        void OnClickPrayValBtn()
        {
            // Shares m_tipsMask with the other tips panels, so clicking the mask (CloseTips) hides
            // this group too.
            container.m_tipsMask.visible = true;
            container.m_prayValTipsGroup.visible = true;
        }
      
        /// <summary>
        /// 抽卡动画播放完毕
        /// </summary>
        void PrayClipComplecte()
        {
            // The request is only sent when the effect completes, and the buttons unlock at the
            // same time, before any reply arrives.
            SocketRequests.DrawPray(prayTime);
            container.m_prayOneBtn.touchable = container.m_prayTenBtn.touchable = true;
        }

        /// <summary>
        /// 显示提示页面
        /// </summary>
        void ShowTips()
        {
            container.m_tipsMask.visible = true;
            container.m_prayTipsGroup.visible = true;
        }

        /// <summary>
        /// 关闭提示页面
        /// </summary>
        void CloseTips()
        {
            // Hides every panel that uses the mask: both tips groups and the chest reward preview.
            container.m_tipsMask.visible = false;
            container.m_prayTipsGroup.visible = false;
            container.m_prayValTipsGroup.visible = false;
            container.m_BoxAwardList.visible = false;
        }
        
        //前往化石商店
        void OnClickCurrency3(EventContext context)
        {
            // All three add buttons open the same shop view.
            Mvc.Open(ShopView.Name);
        }

        //前往代币商店
        void OnClickCurrency2(EventContext context)
        {
            Mvc.Open(ShopView.Name);
        }

        //前往钻石商店
        void OnClickCurrency1(EventContext context)
        {
            Mvc.Open(ShopView.Name);
        }

        /// <summary>
        /// init祈愿配置
        /// </summary>
        void InitPrayView()
        {
            GameLog.LiInfo("init祈愿配置");
            container.m_PrayIntegralNum.text = DB.MainDB.prayIntegral.ToString();
            // Same progress values as SetVisble; renderer assignment must come before numItems so
            // the chests are drawn.
            container.m_integralProgress.max = prayIntegral[2].integral;
            container.m_integralProgress.value = DB.MainDB.prayIntegral;
            container.m_prayBoxList.itemRenderer = ItemRender;
            container.m_prayBoxList.numItems = prayIntegral.Count;
            // Keeps the ten-draw item's config in cfg.
            cfg = GetImgConfig();
            ShowPrayExpend();
        }

        ItemBean GetImgConfig()
        {
            var itemCfg = TableManager.getData<ItemBean>("Item", prayCfg.ten_draw_item[0].id);

            return itemCfg;
        }

        /// <summary>
        /// 显示祈愿消耗数目
        /// </summary>
        void ShowPrayExpend()
        {
            // For each button the icon comes from the draw item's config, the text is the required
            // count, and the colour compares it with the owned count, e.g. needing 10 with 7 owned
            // shows red 10, owning 10 shows white.
            var itemNum1 = DB.ItemDB.GetCountByTid(prayCfg.one_draw_item[0].id);
            var itemCfg1 = TableManager.GetXQItemData(prayCfg.one_draw_item[0].id);
            var iconImgName = itemCfg1.icon;
            container.m_prayOneBtn.m_Icon.asLoader.url = UICommonUtils.GetProperty84X84Url(iconImgName);

            container.m_prayOneBtn.m_num.text = prayCfg.one_draw_item[0].count.ToString();
            if(itemNum1 >= prayCfg.one_draw_item[0].count)
            {
                container.m_prayOneBtn.m_num.color = Color.white;
            }
            else
            {
                container.m_prayOneBtn.m_num.color = Color.red;
            }

            var itemNum2 = DB.ItemDB.GetCountByTid(prayCfg.ten_draw_item[0].id);
            var itemCfg2 = TableManager.GetXQItemData(prayCfg.ten_draw_item[0].id);
            var iconImgName2 = itemCfg2.icon;
            container.m_prayTenBtn.m_Icon.asLoader.url = UICommonUtils.GetProperty84X84Url(iconImgName2);
            container.m_prayTenBtn.m_num.text = prayCfg.ten_draw_item[0].count.ToString();
            if (itemNum2 >= prayCfg.ten_draw_item[0].count)
            {
                container.m_prayTenBtn.m_num.color = Color.white;
            }
            else
            {
                container.m_prayTenBtn.m_num.color = Color.red;
            }
        }

        /// <summary>
        /// 祈愿宝箱列表渲染器
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        void ItemRender(int index, GObject item)
        {
            // Chest states on m_c_state: 0 = threshold not reached, 1 = reached with status 0, 2 =
            // reached with status 1. A reached chest with any other status keeps its previous
            // index.
            var itemBox = FairyILRObject.Cast<UI_prayValueBox>(item);
            var itembox = prayIntegral[index];
            var itemInteger = prayCfg.pray_integral500;

            ///显示祈愿值
            var prayNum = itembox.integral + "祈愿值";
            itemBox.m_prayNum.text = prayNum;
            // Example: prayer value 1200 gives the 500 and 1000 chests state 1 or 2 depending on
            // status, and the 1500 chest state 0.
            if (DB.MainDB.prayIntegral >= itembox.integral)
            {
                if (itembox.status == 0)
                {
                    itemBox.m_c_state.selectedIndex = 1;
                }
                if (itembox.status == 1)
                {
                    itemBox.m_c_state.selectedIndex = 2;
                }
            }
            else
            {
                itemBox.m_c_state.selectedIndex = 0;
            }

            Arg arg = new Arg()
            {
                item = itemBox,
                prayBoxIntegral = itembox.integral,
            };
            // The threshold travels on the component so DrawPrayBox can tell which chest was
            // clicked.
            itemBox.data = arg;
            itemBox.onClick.Add(DrawPrayBox);
        }

        /// <summary>
        /// 抽取
        /// </summary>
        void DrawPrayBox(EventContext context)
        {
            var itemBox = FairyILRObject.Cast<UI_prayValueBox>(context.sender);
            var itemArg = (Arg)((GObject)context.sender).data;
            // States 0 and 2 only preview the rewards; state 1 is the claimable case handled in
            // the else branch.
            if(itemBox.m_c_state.selectedIndex == 0 || itemBox.m_c_state.selectedIndex == 2)
            {
                container.m_BoxAwardList.visible = true;
                var pos = container.m_prayBoxList.position + itemBox.position;
                //点击宝箱后的值
                if (itemArg.prayBoxIntegral == 500)
                {
                    clickBoxIndex = 0;
                    container.m_BoxAwardList.numItems = prayCfg.pray_integral500.Count;
                }
                else if (itemArg.prayBoxIntegral == 1000)
                {
                    clickBoxIndex = 1;
                    container.m_BoxAwardList.numItems = prayCfg.pray_integral1000.Count;
                }
                else if (itemArg.prayBoxIntegral == 1500)
                {
                    clickBoxIndex = 2;
                    container.m_BoxAwardList.numItems = prayCfg.pray_integral1500.Count;
                }
                // Width grows with the reward count, e.g. three rewards give 345. The list is then
                // placed 100 units below the chest's position inside the view.
                container.m_BoxAwardList.width = container.m_BoxAwardList.numItems * 115;
                container.m_BoxAwardList.SetPosition(pos.x, pos.y + 100, pos.y);
                container.m_tipsMask.visible = true;
            }
            else
            {

                if (itemArg.prayBoxIntegral == 500)
                {
                    DotManager.PlayerDot(DotConst.Wish_box1Btn);
                    AnalysisManager.instance.Send("ZH_BOX1");
                }
                else if (itemArg.prayBoxIntegral == 1000)
                {
                    DotManager.PlayerDot(DotConst.Wish_box2Btn);
                    AnalysisManager.instance.Send("ZH_BOX2");
                }
                else if (itemArg.prayBoxIntegral == 1500)
                {
                    DotManager.PlayerDot(DotConst.Wish_box3Btn);
                    AnalysisManager.instance.Send("ZH_BOX3");
                }

                // When the chest's status text is visible a claim request is sent and answered in
                // S_DrawIntegralBox; otherwise the chest details view opens.
                if (itemArg.item.m_drawStatusText.visible)
                {
                    game.protocol.SocketRequests.DrawIntegralBox(itemArg.prayBoxIntegral);
                }else
                {
                    Mvc.Open(PrayBoxShowView.Name, itemArg.prayBoxIntegral);
                }
                
            }
            
        }

        void BoxAwardRenderer(int index, GObject item)
        {
            var itemAward = FairyILRObject.Cast<UI_PrayBoxAward>(item);
            NewItemModel itemModel = null;

            // clickBoxIndex picks the reward list; outside 0–2 no model is built and SetRewardItem
            // is skipped.
            switch (clickBoxIndex)
            {
                case 0:
                    itemModel = new NewItemModel().SetItemLocalData(prayCfg.pray_integral500[index].id, prayCfg.pray_integral500[index].count);
                    break;
                case 1:
                    itemModel = new NewItemModel().SetItemLocalData(prayCfg.pray_integral1000[index].id, prayCfg.pray_integral1000[index].count);
                    break;
                case 2:
                    itemModel = new NewItemModel().SetItemLocalData(prayCfg.pray_integral1500[index].id, prayCfg.pray_integral1500[index].count);
                    break;
            }

            var prayIntegralSt = prayIntegral[clickBoxIndex];
            // Reward state 1 marks a chest that is reached and has status 1; every other case
            // shows state 0.
            if (DB.MainDB.prayIntegral >= prayIntegralSt.integral)
            {
                //可领取
                if (prayIntegralSt.status == 1)
                {
                    itemAward.m_c_state.selectedIndex = 1;
                }else
                {
                    itemAward.m_c_state.selectedIndex = 0;
                }
            }
            else
            {
                itemAward.m_c_state.selectedIndex = 0;
            }

            if(itemModel != null)
            {
                UICommonUtils.SetRewardItem(itemAward.m_award, itemModel,true);
            }

            // 添加长按手势
            var rewardId = clickBoxIndex == 1 ? prayCfg.pray_integral1000[index].id : clickBoxIndex == 2 ? prayCfg.pray_integral1500[index].id : prayCfg.pray_integral500[index].id;
            var item1 = DB.ItemDB.GetNewItem(rewardId);
            itemModel.count = item1 == null ? 0 : item1.count;

            itemAward.data = itemModel;
            itemAward.onTouchBegin.Add(OnTouchBeginItem);
            
        }

        void OnTouchBeginItem(EventContext context)
        {
            var ui = (GObject)context.sender;
            var itemModel = (NewItemModel) ((GObject) context.sender).data;
            // A press only counts as a long press if it lasts 100 ms. The previous handle is
            // passed back in and the new one stored, so OnTouchEnd can cancel it.
            onTouchTick = UnityTick.timer.DoOnce(100, () =>
            {
                isOnTouch = true;
                Vector2 touchPos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                // The popup is anchored at the reward cell's world position converted into UI root
                // local coordinates.
                var itemInfo = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, itemInfo);
            }, onTouchTick);
            
        }

        void OnTouchEnd(EventContext context)
        {
            // Bound to the whole view's touch end: a release before 100 ms cancels the popup, and
            // a later release closes any item or equip popup already open.
            UnityTick.timer.ClearTimer(this.onTouchTick);
            Mvc.Close(ItemInfoPopupView.Name);
            Mvc.Close(EquipPopupView.Name);
            // isOnTouch stays true for 200 ms after release before it is reset.
            UnityTick.timer.DoOnce(200, () =>
            {
                this.isOnTouch = false;
            });
        }
	}
}
