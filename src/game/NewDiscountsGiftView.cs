/*
 * Runs a paid-offers screen with four tabs picked by the m_type controller: daily offers, weekly
 * offers, cumulative-recharge rewards, and a single purchase under id 10000. Init wires the
 * buttons, the list renderers and two subscriptions: claim responses and player-config refreshes.
 * Each refresh takes a new DB.MainDB.configStruct snapshot and calls OnChangedType, which reads
 * the current tab's list from DB.PayDB and sets numItems so the list calls its renderer once per
 * row. Renderers read the shared fields, store each row's model in its button's data, and the
 * click handlers read that model back to send a claim or pay request.
 */
using System.Collections.Generic;
using Game.Script.game.module.pay;
using game.constant;
using game.module;
using game.protocol;
using game.proto;
using game.tab;
using game.fairy;
using game.ui.Pay;
using game.ui.Common;
using com.fentavan.mvc;
using FairyGUI;

namespace game
{
    public class NewDiscountsGiftView : FairyBaseView<UI_NewDiscountsGiftView, object, object>
    {
        /// <summary>
        /// Snapshot of the player config whose todaySumRecharge is compared with each cumulative
        /// row's money_sum; it is set in OnOpen and on every refresh, so it must be set before
        /// SumRechargeRender runs.
        /// </summary>
        ConfigStruct _configStruct;
        Dictionary<int, int> rechargeDic = new Dictionary<int, int>();
        /// <summary>
        /// The renderers index these lists directly, so each list must hold at least as many rows
        /// as the numItems value last set from it.
        /// </summary>
        List<DayOrWeekRechargeModel> dayList = new List<DayOrWeekRechargeModel>();
        List<DayOrWeekRechargeModel> weekList = new List<DayOrWeekRechargeModel>();
        List<SumRechargeModel> sumRechargeList = new List<SumRechargeModel>();

        public NewDiscountsGiftView()
        {
            resPath = "ui/Pay";
            lv = MvcConst.View_Lv_1;
        }

        public static readonly string Name = typeof(NewDiscountsGiftView).FullName;

        public override void Init()
        {
            // Binding runs before CreateInstance so the created components can be cast to the
            // generated UI_ types used below.
            PayBinder.BindAll();
            InitContainer(UI_NewDiscountsGiftView.CreateInstance());
            // Switching tabs only redraws the newly selected tab's list, through OnChangedType.
            container.m_type.onChanged.Add(OnChangedType);
            container.m_closeBtn.onClick.Add(CloseThisView);
            onCmd(CmdConst.S_GetSumRechargeReward, S_GetSumRechargeReward);
            OnMvc(NC.PlayerConfig_Refresh, PlayerConfig_Refresh);
            container.m_activateBtn.onClick.Add(OnClickActivateBtn);
            // Once numItems is set, the list calls these renderers with each row index, from 0 to
            // numItems - 1.
            container.m_dayRewardList.itemRenderer = DayRewardRender;
            container.m_weekRewardList.itemRenderer = WeekRewardRender;
            container.m_sumRechargeRewardList.itemRenderer = SumRechargeRender;
            container.m_everyDayDiscountsBtn.onClick.Add(OnClickEveryDayDiscountsBtn);
            container.m_everyWeekDiscountsBtn.onClick.Add(OnClickEveryWeekDiscountsBtn);
            container.m_totalPayBtn.onClick.Add(OnClickSumDiscountsBtn);
            container.m_advanceBtn.onClick.Add(OnClickAdvanceBtn);
        }

        /// <summary>
        /// The four tab buttons only send analytics events; the tab itself changes through the
        /// m_type controller.
        /// </summary>
        private void OnClickAdvanceBtn(EventContext context)
        {
            AnalysisManager.instance.Send("HD_THHD_JJLP");
        }

        private void OnClickSumDiscountsBtn(EventContext context)
        {
            AnalysisManager.instance.Send("HD_THHD_MRLC");
        }

        private void OnClickEveryWeekDiscountsBtn(EventContext context)
        {
            AnalysisManager.instance.Send("HD_THHD_MZTH");
        }

        private void OnClickEveryDayDiscountsBtn(EventContext context)
        {
            AnalysisManager.instance.Send("HD_THHD_MRTH");
        }

        /// <summary>
        /// Reopens the menu and world views before closing, because OnOpen closed DownView and
        /// MenuComboBoxView.
        /// </summary>
        private void CloseThisView(EventContext context)
        {
            AnalysisManager.instance.Send("HD_THHD_FH");
            Mvc.Open(MenuComboBoxView.Name);
            Mvc.Open(WorldView.Name);
            Close();
        }

        /// <summary>
        /// After a cumulative claim the whole player config is requested again instead of patching
        /// local state, so the counts shown come from the server's answer.
        /// </summary>
        private void S_GetSumRechargeReward(object data)
        {
            SocketRequests.PlayerConfig();
        }

        /// <summary>
        /// 累充奖励
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void SumRechargeRender(int index, GObject item)
        {
            // Index comes from the list, which RefreshSumRecharge sized to sumRechargeList.Count.
            SumRechargeModel model = sumRechargeList[index];
            UI_DiscountsItem view = FairyILRObject.Cast<UI_DiscountsItem>(item);
            // Each row's red point uses the path formatted with its index; for example, index 2
            // fills RedPointPaths.SumRechargeItem with 2.
            RedPointManager.BindingGameObject(string.Format(RedPointPaths.SumRechargeItem, index), view.m_redPoint);
            // Layout 0 is the cumulative row layout; daily and weekly rows use layout 1.
            view.m_type.selectedIndex = 0;
            // A row without config data keeps only its layout and red point, with no text or
            // button state.
            if (model.cfgData == null)
                return;
            view.m_title.text = model.cfgData.name;
            // With todaySumRecharge 30 and money_sum 60 this shows "（30/60）".
            view.m_progressText.text = string.Format("（{0}/{1}）", _configStruct.todaySumRecharge, model.cfgData.money_sum);
            view.m_rewardList.numItems = model.cfgData.sum_reward.Count;
            // Setting numItems first makes numChildren equal to sum_reward.Count, so the index i
            // stays in range for both.
            for (int i = 0; i < view.m_rewardList.numChildren; i++)
            {
                UI_RewardItem rewardItemView = FairyILRObject.Cast<UI_RewardItem>(view.m_rewardList.GetChildAt(i));
                PaySummarySum_rewardBean reward = model.cfgData.sum_reward[i];
                NewItemModel itemModel = new NewItemModel().SetItemLocalData(reward.Id, reward.amount, "");
                UICommonUtils.SetRewardItem(rewardItemView, itemModel, true);
                rewardItemView.data = itemModel;
                rewardItemView.onTouchBegin.Add(OnTouchBeginItem);
            }
            // Three states: already claimed (grayed, remaining 0), target reached (active claim
            // button), not reached (grayed). With todaySumRecharge 60 and money_sum 60 the row is
            // claimable.
            if (model.isGet)
            {
                view.m_residueText.text = "剩余：0";
                view.m_confirmBtn.title = "已领取";
                view.m_confirmBtn.grayed = true;
            }
            else
            {
                view.m_residueText.text = string.Format("剩余：{0}", model.cfgData.sum_fre);
                if (_configStruct.todaySumRecharge >= model.cfgData.money_sum)
                {
                    view.m_confirmBtn.title = "领取";
                    view.m_confirmBtn.grayed = false;
                }
                else
                {
                    view.m_confirmBtn.title = "未达成";
                    view.m_confirmBtn.grayed = true;
                }
            }

            // The model travels on the button so OnClickGetRewardBtn can send its cfgData.id.
            view.m_confirmBtn.data = model;
            view.m_confirmBtn.onClick.Add(OnClickGetRewardBtn);  //领取累充奖励
        }

        private void OnClickGetRewardBtn(EventContext context)
        {
            // The server's answer arrives in S_GetSumRechargeReward.
            SocketRequests.GetSumRechargeReward(((SumRechargeModel)(context.sender as GObject).data).cfgData.id);
        }

        /// <summary>
        /// 每周充值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void WeekRewardRender(int index, GObject item)
        {
            DayOrWeekRechargeModel data = weekList[index];
            UI_DiscountsItem view = FairyILRObject.Cast<UI_DiscountsItem>(item);
            view.m_type.selectedIndex = 1;
            SetDayOrWeekItem(view, data);
        }

        /// <summary>
        /// Shared by the daily and weekly renderers; a row with null cfgData is left untouched.
        /// </summary>
        private void SetDayOrWeekItem(UI_DiscountsItem view, DayOrWeekRechargeModel data)
        {
            if (data.cfgData == null) return;
            view.m_rewardList.numItems = data.cfgData.reward.Count;
            for (int i = 0; i < view.m_rewardList.numChildren; i++)
            {
                UI_RewardItem rewardItemView = FairyILRObject.Cast<UI_RewardItem>(view.m_rewardList.GetChildAt(i));
                PayActivityRewardBean item = data.cfgData.reward[i];
                NewItemModel itemModel = new NewItemModel().SetItemLocalData(item.Id, item.amount, "");
                UICommonUtils.SetRewardItem(rewardItemView, itemModel, true);
                rewardItemView.data = itemModel;
                rewardItemView.onTouchBegin.Add(OnTouchBeginItem);
            }

            // Remaining uses equal frequency minus count; frequency 3 with count 1 shows "剩余：2".
            view.m_residueText.text = string.Format("剩余：{0}", data.cfgData.frequency - data.count);
            // money 0 marks a free row that shows the claim label; otherwise the price is shown,
            // so money 6 gives "￥6".
            view.m_confirmBtn.title = data.cfgData.money == 0 ? "领取" : string.Format("￥{0}", data.cfgData.money);
            if (data.cfgData.money == 0)
            {
                // Only free rows with uses left show a red point; paid rows never do.
                view.m_redPoint.visible = (data.count < data.cfgData.frequency);
            }
            else
            {
                view.m_redPoint.visible = false;
            }

            // Reaching the limit overrides the title set above with the claimed label and grays
            // the button, for free and paid rows alike.
            if (data.count >= data.cfgData.frequency)
            {
                view.m_confirmBtn.grayed = true;
                view.m_confirmBtn.title = "已领取";
            }
            else
            {
                view.m_confirmBtn.grayed = false;
            }
            view.m_confirmBtn.data = data;
            view.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
        }

        /// <summary>
        /// The sender's data is the NewItemModel stored by a renderer; the popup opens at the
        /// item's world position converted into root-local coordinates.
        /// </summary>
        void OnTouchBeginItem(EventContext context)
        {
            NewItemModel model = (NewItemModel)((GObject)context.sender).data;
            GObject sender = context.sender as GObject;
            ItemInfoArg arg = new ItemInfoArg(model, UIManager.instance.Root.WorldToLocal(sender.displayObject.gameObject.transform.position));
            Mvc.Open(ItemInfoPopupView.Name, arg);
        }

        /// <summary>
        /// 每日充值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void DayRewardRender(int index, GObject item)
        {
            DayOrWeekRechargeModel data = dayList[index];
            UI_DiscountsItem view = FairyILRObject.Cast<UI_DiscountsItem>(item);
            view.m_type.selectedIndex = 1;
            SetDayOrWeekItem(view, data);
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            DayOrWeekRechargeModel data = (DayOrWeekRechargeModel)(context.sender as GObject).data;
            // The limit is checked first; only the message differs between free and paid rows.
            if (data.count >= data.cfgData.frequency)
            {
                if (data.cfgData.money == 0)
                {
                    Mvc.Open(MessagePopupView.Name, "领取次数已达上限。");
                    return;
                }
                else
                {
                    Mvc.Open(MessagePopupView.Name, "购买次数已达上限。");
                    return;
                }
            }
            // Free rows send a free-reward request only; paid rows under the limit go to the pay call.
            if (data.cfgData.money == 0 && data.count < data.cfgData.frequency)
            {
                SocketRequests.GetFreeReward(data.cfgData.id);
                return;
            }
            // Paid rows pass the model's own id to the payment call, while free rows above send
            // cfgData.id.
            PayManager.instance.Pay(data.id);
        }

        private void PlayerConfig_Refresh(object data)
        {
            // Same steps as the start of OnOpen: take a new config snapshot, reload the token text
            // for id 10000, then redraw the current tab.
            _configStruct = DB.MainDB.configStruct;
            AdvTokenBean advTokenBean = TableManager.GetAdvTokenData(10000);
            if(advTokenBean != null)
            {
                container.m_tokenContent.text = advTokenBean.describe;
            }
            OnChangedType();
        }

        private void OnChangedType()
        {
            // Tabs 0 to 2 each redraw one list. Tab 3 has no list and only updates the activate
            // button.
            if (container.m_type.selectedIndex == 0)     //每日充值
            {
                RefreshEveryDayPay();
            }
            else if (container.m_type.selectedIndex == 1)    //每周充值
            {
                RefreshEveryWeekPay();
            }
            else if (container.m_type.selectedIndex == 2)     //累充
            {
                RefreshSumRecharge();
            }
            else if(container.m_type.selectedIndex == 3) //进阶礼包
            {
                PayBean payBean = TableManager.GetPayData(10000);
                if (payBean != null)
                {
                    // A recharge result of 1 for id 10000 grays the button and shows the activated
                    // label; any other value shows the table price, such as "￥30" for money 30.
                    container.m_activateBtn.grayed = DB.PayDB.GetRechargeResult(10000) == 1 ? true : false;
                    container.m_activateBtn.title = DB.PayDB.GetRechargeResult(10000) == 1 ? "已激活" : string.Format("￥{0}", payBean.money);
                }
            }
        }
        private void RefreshSumRecharge()
        {
            sumRechargeList = DB.PayDB.sumRechargeList;
            // Setting numItems makes the list call SumRechargeRender again for every row.
            container.m_sumRechargeRewardList.numItems = sumRechargeList.Count;
        }

        private void RefreshEveryWeekPay()
        {
            weekList = DB.PayDB.everyWeekRechargeList;
            container.m_weekRewardList.numItems = weekList.Count;
        }

        private void RefreshEveryDayPay()
        {
            dayList = DB.PayDB.everyDayRechargeList;
            container.m_dayRewardList.numItems = dayList.Count;
        }

        /// <summary>
        /// Does nothing once id 10000 is activated; otherwise it starts the payment.
        /// </summary>
        private void OnClickActivateBtn(EventContext context)
        {
            if (DB.PayDB.GetRechargeResult(10000) == 1)
                return;
            PayManager.instance.Pay(10000);
            // ScrollDown multiplies its ratio by scrollStep, so the daily list moves 10 × 100 =
            // 1000 pixels.
            container.m_dayRewardList.scrollPane.scrollStep = 100f;
            container.m_dayRewardList.scrollPane.ScrollDown(10f);
        }

        /// <summary>
        /// Binds the three tab red points to their paths; called once per open.
        /// </summary>
        private void RefreshRed()
		{
            RedPointManager.BindingGameObject(RedPointPaths.EveryDayRecharge, container.m_dayRedPoint);
            RedPointManager.BindingGameObject(RedPointPaths.EveryWeekRecharge, container.m_weekRedPoint);
            RedPointManager.BindingGameObject(RedPointPaths.SumRecharge, container.m_sumRedPoint);
        }
        
        public override void OnOpen(object param)
        {
            // Hides the bottom and menu views while this screen is shown; CloseThisView reopens
            // the menu.
            Mvc.Close(DownView.Name, false);
            Mvc.Close(MenuComboBoxView.Name, false);
            // Promotion rows 1, 2 and 2002 supply banners and tab icons; the row for id 10000
            // supplies only an icon, because its banner argument is null.
            SetBannerAndBtnIcon(container.m_banner0, container.m_everyDayDiscountsBtn, TableManager.GetPromotionsData(1));
            SetBannerAndBtnIcon(container.m_banner1, container.m_everyWeekDiscountsBtn, TableManager.GetPromotionsData(2));
            SetBannerAndBtnIcon(container.m_banner2, container.m_totalPayBtn, TableManager.GetPromotionsData(2002));
            SetBannerAndBtnIcon(null, container.m_advanceBtn, TableManager.GetPromotionsData(10000));
            _configStruct = DB.MainDB.configStruct;
            AdvTokenBean advTokenBean = TableManager.GetAdvTokenData(10000);
            if (advTokenBean != null)
            {
                container.m_tokenContent.text = advTokenBean.describe;
            }
            // The current tab is drawn before the param is applied.
            OnChangedType();
            RefreshRed();
            // A numeric param selects a tab; for example "2" opens the cumulative tab. If that
            // index differs from the current one, the controller's onChanged redraws through
            // OnChangedType. Text that does not parse is ignored.
            if(param != null)
            {
                int index = 0;
                if (int.TryParse(param.ToString(), out index))
                {
                    container.m_type.selectedIndex = index;
                }
            }
        }

        /// <summary>
        /// A null cfg leaves both targets unchanged; a null banner or button is skipped on its own.
        /// </summary>
        void SetBannerAndBtnIcon(GLoader banner, UI_FunItem btn, PromotionsBean cfg)
		{
            if (cfg != null)
            {
                if(banner != null)
                {
                    banner.url = UICommonUtils.GetActivityBtnImg(cfg.Act_Banner);
                }
                if(btn != null)
                {
                    btn.m_funIcon.url = UICommonUtils.GetActivityBtnImg(cfg.Act_icon);
                }
            }
        }

        /// <summary>
        /// Nothing is undone here; the hidden menu views are reopened only when CloseThisView runs.
        /// </summary>
        public override void OnClose()
        {

        }
    }
}
