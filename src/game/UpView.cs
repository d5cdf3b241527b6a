/*
 * Top status bar of the main screen. It shows the player's avatar, name, level, experience bar,
 * four currency counters and an occupation rank badge, and routes clicks on them to the setting,
 * pay, shop, purchase and rank views. Init builds the component and wires the clicks; OnOpen
 * subscribes to item, level, nobility, avatar, name, rank and connection notifications and redraws
 * every section. A repeating timer runs CheckWarWand to refresh the WarWand counter and ask the
 * server for recovery when due. BreakLine stops that timer, Reconnection and OnOpen restart it,
 * and OnClose clears it and withdraws the RankButton lookup.
 */
using game.common;
using game.fairy;
using game.module.setting;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common2;
using game.ui.Main;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using Script.core.u3d.tick;
using Script.game.constant;
using System;
using System.Collections.Generic;
using System.Linq;

namespace game
{
    public class UpView : FairyBaseView<UI_upView, MainDB, MainModule>
    {
        private HeroBean heroConfig = null;
        private AvatarSettingResponse response = null;
        private PushPlayerFundResponse currency;
        /// <summary>
        /// Timer handles from UnityTick.timer start at -1, before any timer is created. warWandTick
        /// is passed back into DoLoop and to ClearTimer, so it must hold the latest handle.
        /// </summary>
        private int warWandTick = -1;
        private int fightPowerTick = -1;
        private int fightCheckTick = -1;
        private FairyGUI.GMovieClip lvUpClip;
        /// <summary>
        /// Created in Init and placed in OnOpen at the container parent's coordinates; StopLvUpMv
        /// removes it from the root container.
        /// </summary>
        private FairyGUI.GComponent lvUpClipContainer;
        private List<HeroUpModel> heroUpModels = new List<HeroUpModel>();
        public UpView()
        {
            resPath = "ui/Main";
            isCloseDestroy = false;
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_0;
        }
        public static readonly string Name = typeof(UpView).FullName;

        public override void Init()
        {
            InitContainer(UI_upView.CreateInstance());

            // Icon slots 1 to 4 are Gold, Silver, Ingot and WarWand; RefreshItem and the click
            // wiring keep the same slot order.
            container.m_currencyIcon1.url = UICommonUtils.GetItemIconUrl((int)ItemType.Gold);
            container.m_currencyIcon2.url = UICommonUtils.GetItemIconUrl((int)ItemType.Silver);

            container.m_currencyIcon3.url = UICommonUtils.GetItemIconUrl((int)ItemType.Ingot);
            container.m_currencyIcon4.url = UICommonUtils.GetItemIconUrl((int)ItemType.WarWand);

            OnMvc(NC.Break_Line, new ListenerMvcEvent(BreakLine));
            OnMvc(NC.Reconnection, new ListenerMvcEvent(Reconnection));
            BtnOnClick();
            // Starts the WarWand loop with a 1000 interval, passing in the previous handle and
            // storing the new one.
            warWandTick = UnityTick.timer.DoLoop(1000, CheckWarWand, warWandTick);

            lvUpClipContainer = new FairyGUI.GComponent();
            // Lets other code fetch the rank button under the "RankButton" key until OnClose
            // removes it.
            MessageManager.AddListenFunc("RankButton", GetRankButton);
            container.m_rankBtn.onClick.Add(OnClickRankBtn);
        }

        private object GetRankButton(object arg)
        {
            return container.m_rankBtn;
        }

        private void OnClickRankBtn(FairyGUI.EventContext context)
        {
            // While the PowerRankingOpenUpper module is locked, the popup shows that module's ptxt
            // from the Functionopen table instead of opening the rank view.
            if (!PlayerDeviceView.IsOpenModule((int)OpenModuleEnum.PowerRankingOpenUpper))
            {
                FunctionopenBean config = TableManager.GetFunctionopenData((int)OpenModuleEnum.PowerRankingOpenUpper);
                Mvc.Open(MessagePopupView.Name, config.ptxt);
                return;
            }
            Mvc.Open(RankView.Name);
        }

        private void RefreshItem(object data)
        {
            container.m_currencyNum1.text = UICommonUtils.GetFormatNum(DB.ItemDB.GetCountByTid((int)ItemType.Gold));
            container.m_currencyNum2.text = UICommonUtils.GetFormatNum(DB.ItemDB.GetCountByTid((int)ItemType.Silver));
            // Slot 3 reads goldCurrency rather than an item count. Slot 4 appends the WarWand cap
            // to its formatted count, for example "7/10".
            container.m_currencyNum3.text = UICommonUtils.GetFormatNum(DB.goldCurrency);
            container.m_currencyNum4.text = UICommonUtils.GetFormatNum(DB.ItemDB.GetCountByTid((int)ItemType.WarWand)) + "/" + selfDB.GetMaxWarWand();

        }

        private void CheckPoint_Pass(object data)
        {
            
        }

        private void Reconnection(object data)
        {
            warWandTick = UnityTick.timer.DoLoop(1000, CheckWarWand, warWandTick);
        }

        private void BreakLine(object data)
        {
            // A dropped connection stops the fight-power and WarWand timers, so no recovery
            // request goes out meanwhile; Reconnection restarts only the WarWand loop.
            UnityTick.timer.ClearTimer(fightPowerTick);
            UnityTick.timer.ClearTimer(warWandTick);
        }

        void CheckWarWand()
        {
            container.m_currencyNum4.text = DB.ItemDB.GetCountByTid((int)ItemType.WarWand) + "/" + selfDB.GetMaxWarWand();

            long now = TimeUtils.GetCurrentTimestamp();

            // At or above the cap, the next recovery time keeps being pushed forward, so counting
            // starts only once the count falls below the cap. For example, warWand_recover 300
            // puts it 300 × 1000 = 300000 past now.
            if (DB.ItemDB.GetCountByTid((int)ItemType.WarWand) >= selfDB.GetMaxWarWand())
            {
                selfDB.warNextUpdateTime = now + TableManagerExt.GetASundryBean().warWand_recover * 1000;
                return;
            }

            long next_time = selfDB.warNextUpdateTime;
            // A request goes out only when a recovery time is set (nonzero), the count is below
            // the cap and that time has passed. The time is rescheduled first, so the following
            // ticks don't repeat the request.
            if (next_time != 0 && DB.ItemDB.GetCountByTid((int)ItemType.WarWand) < selfDB.GetMaxWarWand() && now >= next_time)
            {
                selfDB.warNextUpdateTime = now + TableManagerExt.GetASundryBean().warWand_recover * 1000;
                SocketRequests.RecoverWarWand(0);
                GameLog.GarvaTro("请求战令恢复");
            }
            long cool_time = Math.Max(0, next_time - now) / 1000;
        }


        public override void OnOpen(System.Object param)
        {
            OnMvc(NC.ItemDB_Refresh, new ListenerMvcEvent(RefreshItem));
            OnMvc(NC.CheckPoint_Pass, new ListenerMvcEvent(CheckPoint_Pass));
            OnMvc(NC.Head_Portrait_Close, new ListenerMvcEvent(Head_Portrait_Close));
            OnMvc(NC.Name_Change_Close, new ListenerMvcEvent(Name_Change_Close));
            OnMvc(NC.RoleLv_Change, new ListenerMvcEvent(RoleLv_Change));
            OnMvc(NC.Nobility_LevelUp, new ListenerMvcEvent(Nobility_LevelUp));
            OnMvc(NC.Break_Line, new ListenerMvcEvent(BreakLine));
            OnMvc(NC.Reconnection, new ListenerMvcEvent(Reconnection));
            OnMvc(NC.UpdateOccupyRank, new ListenerMvcEvent(UpdateOccupyRank));
            MessageManager.AddListenFunc("RankButton", GetRankButton);
            warWandTick = UnityTick.timer.DoLoop(1000, CheckWarWand, warWandTick);

            

            lvUpClipContainer.x = container.parent.x;
            lvUpClipContainer.y = container.parent.y;


            GetJourneyInfoResponse checkPoint = DB.MainDB.journeyInfo;
            RefreshRoleIcon();
            RefreshRoleLv();
            RefreshItem(null);
            // Every section is redrawn from current data on each open instead of waiting for the
            // subscribed notifications.
            UpdateOccupyRank(null);
        }

       

        private void RefreshRoleIcon()
        {
            UICommonUtils.SetNewHeroHeadImg(container.m_settingBox, DB.MainDB.playerInfoStruct.avatarId);
        }

        private void RefreshRoleLv()
        {
            PlayerInfoStruct PlayerInfo = DB.MainDB.playerInfoStruct;
            container.m_playerName.text = DB.MainDB.playerInfoStruct.name;

            container.m_playerLevel.text = $"{PlayerInfo.roleLv}级";

            // Level 60 and above shows the max-level text with a full 100/100 bar. Below that, the
            // bar max is the LeadingLv row's num_1; for example, level 12 with 340 experience and
            // num_1 500 shows "340/500".
            if (PlayerInfo.roleLv >= 60)
            {
                container.m_expNum.text = "已满级";
                container.m_playerExpBar.max = container.m_playerExpBar.value = 100;
            }
            else
            {
                LeadingLvBean leading_lv = TableManager.GetLeadingLvData(PlayerInfo.roleLv);
                // If the level has no LeadingLv row, the bar and the text keep their previous
                // values.
                if (leading_lv != null)
                {
                    container.m_playerExpBar.max = leading_lv.num_1;
                    container.m_playerExpBar.value = PlayerInfo.experience;
                    container.m_expNum.text = $"{PlayerInfo.experience}/{leading_lv.num_1}";
                }
            }

        }

        /// <summary>
        /// Treats the LeadingLv key count as the top level: levels below it use their own row and
        /// all others use the row keyed by the count. With 60 keys, level 60 reads row 60 and shows
        /// the max-level text with the bar value equal to its max.
        /// </summary>
        private void UpdataEXP(int roleLv)
        {
            List<int> LeadingLvs = TableManager.GetTable<LeadingLvBean>(TableName.LeadingLv).Keys.ToList();
            LeadingLvBean leading_lv;
            if (roleLv < LeadingLvs.Count)
            {
                leading_lv = TableManager.GetLeadingLvData(roleLv);
            }
            else
            {
                leading_lv = TableManager.GetLeadingLvData(LeadingLvs.Count);
            }
            int playerExpMax = leading_lv.num_1;
            int playerExpValue = selfDB.playerInfoStruct.experience;

            if (roleLv == LeadingLvs.Count)
            {
                container.m_expNum.text = "已满级";
                container.m_playerExpBar.value = container.m_playerExpBar.max = playerExpMax;
            }
            else
            {
                container.m_playerExpBar.max = playerExpMax;
                container.m_playerExpBar.value = playerExpValue;
                container.m_expNum.text = playerExpValue + "/" + playerExpMax;
            }
        }

        /// <summary>
        /// Each currency's background and plus button share one handler. Slots 1 to 3 open the
        /// shop, and slot 4 goes through the purchase-limit check in OnClickAddToken.
        /// </summary>
        void BtnOnClick()
        {
            container.m_settingBox.onClick.Add(OpenSetting);

            container.m_rechargeBtn.onClick.Add(OpenPayView);

            container.m_playerName.onClick.Add(OpenNobilityView);

            container.m_currencyBg1.onClick.Add(OnClickCurrency1);
            container.m_addBtn1.onClick.Add(OnClickCurrency1);

            container.m_currencyBg2.onClick.Add(OnClickCurrency2);
            container.m_addBtn2.onClick.Add(OnClickCurrency2);

            container.m_currencyBg3.onClick.Add(OnClickCurrency3);
            container.m_addBtn3.onClick.Add(OnClickCurrency3);

            container.m_currencyBg4.onClick.Add(OnClickAddToken);
            container.m_addBtn4.onClick.Add(OnClickAddToken);
        }

        private void OnClickCurrency4(FairyGUI.EventContext context)
        {
            Mvc.Open(BuyItemPopup.Name);
        }

        private void OnClickCurrency3(FairyGUI.EventContext context)
        {
            
            Mvc.Open(ShopView.Name);
        }
        private void OnClickCurrency2(FairyGUI.EventContext context)
        {
            Mvc.Open(ShopView.Name);
        }
        private void OnClickCurrency1(FairyGUI.EventContext context)
        {
            Mvc.Open(ShopView.Name);
        }

        private void OnclickAddWarmerit(FairyGUI.EventContext context)
        {
            Mvc.Open(ShopView.Name);
        }

        private void OpenwarMeritlView(FairyGUI.EventContext context)
        {
            TableManager.GetItemData((int)ItemType.WarMerit);
        }
        private void OpenShopView(FairyGUI.EventContext context)
        {
            DotManager.PlayerDot(DotConst.storeBtn);
            Mvc.Open(ShopView.Name);
        }
        private void OnClickAddCouponCoin(FairyGUI.EventContext context)
        {
            Mvc.Open(PayView.Name);
        }
        private void OnClickAddSilveCoin(FairyGUI.EventContext context)
        {
            Mvc.Open(ShopView.Name);
        }

        private void OpenSilver(FairyGUI.EventContext context)
        {
            TableManager.GetItemData((int)ItemType.Ingot);
        }

        private void OpenCouponView(FairyGUI.EventContext context)
        {
            TableManager.GetItemData((int)ItemType.Silver);
        }
        private void OpenGoldView(FairyGUI.EventContext context)
        {
            TableManager.GetItemData((int)ItemType.Gold);
        }

        private void OpenNobilityView(FairyGUI.EventContext context)
        {
        }

        private void OpenPayView()
        {
            Mvc.Open(PayView.Name);
        }

        private void OpenSetting()
        {
            DotManager.PlayerDot(DotConst.photo_charBtn);
            Mvc.Open(SettingView.Name);
        }

        private void Nobility_LevelUp(object data)
        {
            TableManager.GetNobilityData((int)data);
        }

        private void RoleLv_Change(object data)
        {
            // The payload must be a bool, or the cast throws InvalidCastException. True also shows
            // the level-up toast, and level and experience are redrawn either way.
            if ((bool)data)
            {
                UIFrameWindows.SimpleToastWindow.Show("EffectLevelUp");
            }
            RefreshRoleLv();
        }

       
    
        private void StopLvUpMv()
        {
            Session.GetInstance().mvcRootContainer.GetRootContainer().RemoveChild(lvUpClipContainer);
        }

        private void Head_Portrait_Close(System.Object data)
        {
            // A null payload leaves the avatar as it is; any other value reloads it from
            // playerInfoStruct.avatarId.
            if (data != null)
            {
                UICommonUtils.SetNewHeroHeadImg(container.m_settingBox, DB.MainDB.playerInfoStruct.avatarId);
            }
        }

        private void Name_Change_Close(System.Object data)
        {
            // Likewise, the name is reloaded only when the payload is non-null.
            if (data != null)
            {
                container.m_playerName.text = DB.MainDB.playerInfoStruct.name;
            }
        }
        private void OnClickAddToken(FairyGUI.EventContext context)
        {

            // Once restWarWandBuyCount reaches GetWarWandMaxResetCount, a limit message opens
            // instead of the purchase popup.
            if (selfDB.restWarWandBuyCount >= DB.MainDB.GetWarWandMaxResetCount())
            {
                Mvc.Open(MessagePopupView.Name, "今日购买已上限");
                return;
            }
            Mvc.Open(BuyItemPopup.Name);
        }
        public override void OnClose()
        {
            UnityTick.timer.ClearTimer(warWandTick);
            MessageManager.RemoveListenFunc("RankButton");
        }
        public void UpdateOccupyRank(object data)
        {
            // Zero occupied maps hides the title and any other value shows it. Counts 1 to 4
            // select controller page count − 1, and 5 or more select page 4: 3 gives page 2 and 8
            // gives page 4. A negative count changes no page.
            container.m_occupyTitle.visible = DB.MainDB.occupyMapNum==0?false:true;
            UI_OccupyTitle lvUpClip = FairyILRObject.Cast<UI_OccupyTitle>(container.m_occupyTitle);
            if (DB.MainDB.occupyMapNum == 1)
            {
                lvUpClip.m_c_rank.selectedIndex = 0;
            }
            else if (DB.MainDB.occupyMapNum == 2)
            {
                lvUpClip.m_c_rank.selectedIndex = 1;
            }
            else if (DB.MainDB.occupyMapNum == 3)
            {
                lvUpClip.m_c_rank.selectedIndex = 2;
            }
            else if (DB.MainDB.occupyMapNum == 4)
            {
                lvUpClip.m_c_rank.selectedIndex = 3;
            }
            else if (DB.MainDB.occupyMapNum >= 5)
            {
                lvUpClip.m_c_rank.selectedIndex = 4;
            }
        }
    }
}
