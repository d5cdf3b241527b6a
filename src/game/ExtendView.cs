/*
 * Shows the price of the next bag-size extension and handles the pay and free buttons. OnOpen maps
 * the caller's tab index to a bag type and reads that bag's current capacity. It works out how
 * many extensions have already been bought and takes the price of the next one from the ASundry
 * table. The pay click records an event by bag type, checks the coin balance against that price,
 * shows a message when it falls short, and closes.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.tab;
using game.ui.Bag;
using Script.game.constant;
using Script.game.utils;
using UnityEngine;
using DotManager = com.fentavan.manager.DotManager;

namespace game
{
    public class ExtendView : FairyBaseView<UI_ExtendView, BagDB, BagModule>
    {
        public static readonly string Name = typeof(ExtendView).FullName;

        /// <summary>
        /// 1 背包 2 装备 3 神兽 4 翅膀
        /// </summary>
        private int bagType;

        /// <summary>
        /// 第几次扩展
        /// </summary>
        private int time;

        /// <summary>
        /// 消费金额
        /// </summary>
        private int cost;

        public ExtendView()
        {
            resPath = "ui/Bag";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            BagBinder.BindAll();
            InitContainer(UI_ExtendView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            OnClick(container.m_freeBtn.onClick, ExtentFreeClick);
            OnClick(container.m_payBtn.onClick, ExtentNotFreeClick);
            OnClick(container.m_closeBtn.onClick, CloseView);
            SetPayVisible();
        }

        private void SetPayVisible()
        {
            // The free button is shown only when DB.PayDB.isOpenPay is set.
            container.m_freeBtn.visible = DB.PayDB.isOpenPay;
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Only closes the view.
        /// </summary>
        private void ExtentFreeClick(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// 花金币
        /// </summary>
        /// <param name="context"></param>
        private void ExtentNotFreeClick(EventContext context)
        {
            if (bagType == 1)
            {
                DotManager.PlayerDot(DotConst.knapsack_prop_extendBtn);
            }
            else if(bagType == 2)
            {
                DotManager.PlayerDot(DotConst.knapsack_equipment_extendBtn);
            }
            else if(bagType == 3)
            {
                DotManager.PlayerDot(DotConst.knapsack_gods_extendBtn);
            }
            else if(bagType == 4)
            {
                DotManager.PlayerDot(DotConst.knapsack_wing_extendBtn);
            }
            // When the balance covers the cost, the bag type is logged; otherwise a shortage
            // message opens. The view closes either way.
            if (CostHelper.CanExpendAllCoin(cost))
            {
                GameLog.WenDebug("bagType=" + bagType);
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, "绑金和金币不足。");
            }
            Close();
        }

        public override void OnOpen(object param)
        {
            // Tab indexes 0, 1, 2 and 4 map to bag types 1, 3, 2 and 4; any other index leaves
            // count at 0.
            int index = (int) param;
            GameLog.WenDebug("当前下标：" + index);
            ASundryBean aSundryBean = TableManagerExt.GetASundryBean();
            int count = 0;
            if (index == 0)
            {
                //道具
                bagType = 1;
                count = DB.BagDB.propertyAmount;
            }

            if (index == 1)
            {
                //伙伴
                bagType = 3;
                count = DB.HeroDB.heroBagAmount;
            }

            if (index == 2)
            {
                //装备
                count = DB.EquipDB.equipAmount;
                bagType = 2;
            }

            if (index == 4)
            {
                //翅膀
                bagType = 4;
                count = DB.EquipDB.wingsAmount;
            }

            // Extensions already bought are the slots above the base size divided by the slots per
            // purchase. For example, capacity 150, base 100 and 25 per purchase give 2.
            time = (count - aSundryBean.bag) / aSundryBean.buy_bag;

            GameLog.WenDebug("次数：" + time);

            // The extension count indexes the price list, so that example shows Bag_price[2].
            container.m_costText.text = aSundryBean.Bag_price[time].count.ToString();
            cost = aSundryBean.Bag_price[time].count;
        }
    }
}
