/*
 * Shows a three-day first-recharge reward screen. OnOpen builds firstPayList from first-pay table
 * row 1, one FirstPayModel for each day column that is not null, then sets numItems so
 * RewardRender draws each day. Each day's button state comes from rechargeSum together with
 * configStruct's todayFirstPayDraw and firstPayHasDrawTimes. PlayerConfig_Refresh redraws the rows
 * from the same list. A player who has not recharged is sent from the pay button to
 * NewDiscountsGiftView.
 */
using game.constant;
using game.module;
using game.module.EquipFitter;
using game.protocol;
using game.tab;
using game.fairy;
using com.fentavan.mvc;
using FairyGUI;
using System.Collections.Generic;
using Game.Script.game.module.pay;
using game.ui.Pay;
using game.ui.Common;
using game.ui.Common2;
using game.proto;
using UI_PayBtn = game.ui.Pay.UI_PayBtn;

namespace game
{
    public class NewFirstPayView : FairyBaseView<UI_NewFirstPayView, object, object>
    {
        public NewFirstPayView()
        {
            resPath = "ui/Pay";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Tip_Layer;
        }

        public static readonly string Name = typeof(NewFirstPayView).FullName;

        FirstPayBean firstPayBean;
        List<FirstPayModel> firstPayList = new List<FirstPayModel>();
        public override void Init()
        {
            PayBinder.BindAll();
            InitContainer(UI_NewFirstPayView.CreateInstance());
            // Adds a background mask at 0.8 over a 750×1334 area behind the popup.
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            OnMvc(NC.PlayerConfig_Refresh, Refresh);
            container.m_payBtn.onClick.Add(OnClickPayBtn);
            container.m_rewardList.itemRenderer = RewardRender;
        }

        /// <summary>
        /// Redraws only, using the list that OnOpen built; the table is not read again.
        /// </summary>
        private void Refresh(object data)
        {
            // State 1 once the player has recharged any amount, state 0 before that.
            container.m_payBtn.m_state.selectedIndex = DB.MainDB.playerInfoStruct.rechargeSum > 0 ? 1 : 0;
            container.m_rewardList.numItems = firstPayList.Count;
        }

        private void RewardRender(int index, GObject item)
        {
            FirstPayModel model = firstPayList[index];
            UI_FirstPayItem view = FairyILRObject.Cast<UI_FirstPayItem>(item);
            // Ids 1 to 3 get day labels; any other id gets an empty title.
            view.m_title.text = dayStr(model.id);
            view.m_rewardList.numItems = model.itemList.Count;
            var btn = FairyILRObject.Cast<UI_PayBtn>(view.m_getBtn);
            for (int i = 0; i < view.m_rewardList.numChildren; i++)
            {
                UI_RewardItem rewardItemView = FairyILRObject.Cast<UI_RewardItem>(view.m_rewardList.GetChildAt(i));
                NewItemModel itemModel = model.itemList[i];
                UICommonUtils.SetRewardItem(rewardItemView, itemModel, true);
                rewardItemView.data = itemModel;
                rewardItemView.onTouchBegin.Add(OnClickRewardIcon);
            }

            // Before any recharge every day shows state 0 with the free label, whatever the draw
            // counters hold.
            if (DB.MainDB.playerInfoStruct.rechargeSum > 0)
            {
                ConfigStruct config = DB.MainDB.configStruct;
                view.m_getBtn.visible = true;
                // When today's draw is already done, days up to the draw count show as claimed and
                // later days wait. With firstPayHasDrawTimes 1, day 1 is claimed and days 2 and 3
                // wait.
                if (config.todayFirstPayDraw == 1)
                {
                    if (model.id <= config.firstPayHasDrawTimes)
                    {
                        btn.m_state.selectedIndex = 2;
                        btn.title = "已领取";
                    }
                    else
                    {
                        btn.m_state.selectedIndex = 0;
                        btn.title = "时间未到";
                    }
                }
                else
                {
                    // When today's draw is still open, the next day is claimable. With
                    // firstPayHasDrawTimes 1, day 1 is claimed, day 2 shows state 1 with the claim
                    // label, and day 3 waits.
                    if (model.id < config.firstPayHasDrawTimes + 1)
                    {
                        btn.m_state.selectedIndex = 2;
                        btn.title = "已领取";
                    }
                    else if (model.id == config.firstPayHasDrawTimes + 1)
                    {
                        btn.m_state.selectedIndex = 1;
                        btn.title = "领取";
                    }
                    else
                    {
                        btn.m_state.selectedIndex = 0;
                        btn.title = "时间未到";
                    }
                }
            }
            else
            {
                btn.m_state.selectedIndex = 0;
                btn.title = "免费领";
            }

            // The day id is stored on the button, but OnClickGetBtn decides by the button title.
            view.m_getBtn.data = model.id;
            view.m_getBtn.onClick.Add(OnClickGetBtn);
        }

        bool isOnTouch = false;
        private void OnClickRewardIcon(EventContext context)
        {
            GObject sender = context.sender as GObject;
            NewItemModel model = (NewItemModel)((GObject)context.sender).data;
            isOnTouch = true;
            ItemInfoArg arg = new ItemInfoArg(model, UIManager.instance.Root.WorldToLocal(sender.displayObject.gameObject.transform.position));
            // Items of type 3 open the equipment detail view with an equipment model built from
            // tid; all other items open the item popup, both at the same converted position.
            if (model.type == 3)
            {
                NewEquipModel equipData = new NewEquipModel().SetEquipLocalData(model.tid);
                Mvc.Open(EquipDetailView.Name, new EquipFitterPopupView.Arg()
                {
                    data = equipData,
                    pos = UIManager.instance.Root.WorldToLocal(sender.displayObject.gameObject.transform.position)
                });
            }
            else
            {
                Mvc.Open(ItemInfoPopupView.Name, arg);
            }
        }

        private void OnClickGetBtn(EventContext context)
        {
            GButton button = FairyILRObject.Cast<GButton>((context.sender as GObject));
            // Only the claim label triggers a request. The request carries no day id, so the
            // server decides which day is granted.
            if (button.title == "领取")
            {
                SocketRequests.GetActiveReward(0, 1);
            }
        }

        string dayStr(int day)
        {
            if (day == 1)
            {
                return "第一天";
            }
            else if (day == 2)
            {
                return "第二天";
            }
            else if (day == 3)
            {
                return "第三天";
            }
            return "";
        }
        private void OnClickPayBtn(EventContext context)
        {
            // Already recharged players stay here; everyone else is sent to the discounts view and
            // this popup closes.
            if (DB.MainDB.playerInfoStruct.rechargeSum > 0)
                return;
            Mvc.Open(NewDiscountsGiftView.Name);
            Close();
        }
        
        public override void OnOpen(object param)
        {
            // Marks on DB.PayDB that the first-pay view was opened; nothing in this view resets
            // the flag.
            DB.PayDB.isOpenFirstPayView = true;
            firstPayBean = TableManager.GetFirstPayData(1);
            container.m_payBtn.m_state.selectedIndex = DB.MainDB.playerInfoStruct.rechargeSum > 0 ? 1 : 0;
            ConfigStruct config = DB.MainDB.configStruct;
            // Clearing first stops a reopen from adding the same days twice.
            firstPayList.Clear();
            // A missing table row leaves the list empty, so numItems becomes 0.
            if (firstPayBean != null)
            {
                // A null day column is skipped, so ids can skip numbers. For example, a null
                // awrd02 leaves ids 1 and 3 at indexes 0 and 1.
                if (firstPayBean.awrd01 != null)
                {
                    FirstPayModel model1 = new FirstPayModel();
                    model1.id = 1;
                    for (int i = 0; i < firstPayBean.awrd01.Count; i++)
                    {
                        var itemModel = new NewItemModel().SetItemLocalData(firstPayBean.awrd01[i].itemId, firstPayBean.awrd01[i].amount);
                        model1.itemList.Add(itemModel);
                    }
                    firstPayList.Add(model1);
                }
                if (firstPayBean.awrd02 != null)
                {
                    FirstPayModel model2 = new FirstPayModel();
                    model2.id = 2;
                    for (int i = 0; i < firstPayBean.awrd02.Count; i++)
                    {
                        var itemModel = new NewItemModel().SetItemLocalData(firstPayBean.awrd02[i].itemId, firstPayBean.awrd02[i].amount);
                        model2.itemList.Add(itemModel);
                    }
                    firstPayList.Add(model2);
				}
                if (firstPayBean.awrd03 != null)
                {
                    FirstPayModel model3 = new FirstPayModel();
                    model3.id = 3;
                    for (int i = 0; i < firstPayBean.awrd03.Count; i++)
                    {
                        var itemModel = new NewItemModel().SetItemLocalData(firstPayBean.awrd03[i].itemId, firstPayBean.awrd03[i].amount);
                        model3.itemList.Add(itemModel);
                    }
                    firstPayList.Add(model3);
                }
            }
            container.m_rewardList.numItems = firstPayList.Count;
        }
    }
}
