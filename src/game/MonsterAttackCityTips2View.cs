/*
 * Two siege confirmation popups, each opened with a MyMonsterMondel. MonsterAttackCityTips2View
 * shows the cost of a monster refresh, which grows with the refresh count. On confirm it checks
 * the player's coins, then sends MonsterRefresh with the auto-spend flag.
 * MonsterAttackCityTipsView shows the player's damage totals and ranks when there are any, and
 * both of its buttons reopen MonsterAttackCityView before closing.
 */
using com.fentavan.mvc;
using game.fairy;
using game.model;
using game.protocol;
using game.tab;
using game.ui.MonsterAttackCity;
using Script.game.utils;

namespace game
{
    public class MonsterAttackCityTips2View : FairyBaseView<UI_MonsterAttackCityTips2View, object, object>
    {
        public static readonly string Name = typeof(MonsterAttackCityTips2View).FullName;

        private MonsterSiegeBean config;
        private MyMonsterMondel info;
        /// <summary>
        /// Base refresh price, taken from the monster's first buyinterval entry.
        /// </summary>
        private int startCost;
        public MonsterAttackCityTips2View()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }
        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_MonsterAttackCityTips2View.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            InitBtns();
        }
        public override void OnOpen(object param)
        {
            info = (MyMonsterMondel)param;
            config = TableManager.GetMonsterSiegeData(1);
            startCost = info.monsterCfg.buyinterval[0].num;
            InitTipsView();
        }
        void InitTipsView()
        {
            var tab = TableManager.GetItemData(config.buyinterval[0].itemid);

            // Cost is num2 times monsterRefreshCount plus the base num; for example, num 10, num2
            // 5 and three refreshes give 25. The currency name comes from config row 1, while the
            // amounts come from info.monsterCfg.
            container.m_context.SetVar("value", (info.monsterCfg.buyinterval[0].num2 * info.monsterRefreshCount + startCost) + "").SetVar("goldName", tab.name).FlushVars();
            // A spendMoney of 1 makes the auto-expense toggle start checked.
            container.m_autoExpenseBtn.selected = info.spendMoney == 1;
        }
        void InitBtns()
        {
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_cancelTipsBtn.onClick, CloseView);
            OnClick(container.m_confirmBtn.onClick, Confirm);
        }
        void Confirm(FairyGUI.EventContext context)
        {
            // Recomputes the same cost shown in the text, so the two formulas must change
            // together.
            if (CostHelper.CanExpendAllCoin(info.monsterCfg.buyinterval[0].num2*info.monsterRefreshCount + startCost))
            {
                // Sends 1 or 0 for the toggle state. The view closes only after the coin check
                // passes.
                SocketRequests.MonsterRefresh(container.m_autoExpenseBtn.selected ? 1 : 0);
                Close();
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, "绑金或者金币不足");
            }
        }
        void CloseView(FairyGUI.EventContext context)
        {
            Close();
        }
    }
    public class MonsterAttackCityTipsView : FairyBaseView<UI_MonsterAttackCityTipsView, object, object>
    {
        public static readonly string Name = typeof(MonsterAttackCityTipsView).FullName;

        private MyMonsterMondel info;
        public MonsterAttackCityTipsView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }
        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_MonsterAttackCityTipsView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);

        }
        public override void OnOpen(object param)
        {
            info = (MyMonsterMondel)param;
            // Zero or negative total damage shows page 0 and fills no variables.
            if (info.myAllDamage > 0)
            {
                container.m_type.selectedIndex = 1;
                container.m_context.SetVar("highestDamage", info.myOnceDamage.ToString())
                    .SetVar("highestSort", info.highestSort.ToString())
                    .SetVar("sumDamage", info.myAllDamage.ToString())
                    .SetVar("sumSort", info.mySumSort.ToString())
                    .FlushVars();
            }
            else
            {
                container.m_type.selectedIndex = 0;
            }

            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_confirmBtn.onClick, CloseView);
        }
        void CloseView(FairyGUI.EventContext context)
        {
            // Closes the main view and opens it again, then closes this popup.
            ViewControlUtils.CloseViewByName(MonsterAttackCityView.Name);
            ViewControlUtils.OpenAssign(MonsterAttackCityView.Name);
            Close();
        }
    }
}
