/*
 * Typed view of the auction shop screen. It combines a buy tab with search text and filter combo
 * boxes, a sell tab with hero and equipment lists, price and quantity steppers and hour buttons,
 * and a my-goods list, and it captures four controllers alongside the children. ConstructFromXML
 * fills every field by fixed child index after the base class has built the component. Each field
 * is therefore null until that call returns, and each index must match the published layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_AuctionShopView : GComponent {
        /// <summary>
        /// The four controllers are read by position 0 to 3 in the component's controller list, not
        /// by name.
        /// </summary>
        public Controller m_selectIndex;
        public Controller m_heroOrEquip;
        public Controller m_selecthour;
        public Controller m_filtrate;
        public GTextField m_shopName;
        public GButton m_buyBtn;
        public GButton m_sellBtn;
        public GButton m_myGoodsBtn;
        public GButton m_returnBtn;
        public GList m_buyViewList;
        public GButton m_searchBtn;
        public GComboBox m_all;
        public GTextInput m_searchText;
        public GComboBox m_equipPos;
        public GComboBox m_equipLv;
        public GComboBox m_equipQuality;
        public GComboBox m_equipAuthenticate;
        public GComboBox m_heroType;
        public GComboBox m_heroCamp;
        public GGroup m_buyGroup;
        public GButton m_sellHeroTypeBtn;
        public GButton m_sellEquipTypeBtn;
        public GList m_equipList;
        public GLoader m_serviceChargeIcon;
        public GLoader m_sellIcon;
        public GButton m_putawayBtn;
        public GButton m_resetBtn;
        public GTextField m_serviceCharge;
        public GTextInput m_sellUnitPrice;
        public GButton m_addPriceBtn;
        public GButton m_subPriceBtn;
        public GList m_heroList;
        /// <summary>
        /// The hour buttons are declared in the order 1, 0, 2 but assigned from children 46, 47 and
        /// 48 respectively, so their names do not follow child order.
        /// </summary>
        public GButton m_selectHour1;
        public GButton m_selectHour0;
        public GButton m_selectHour2;
        public GButton m_subBtn;
        public GTextField m_sellNum;
        public GButton m_addBtn;
        public GButton m_addTenBtn;
        public GButton m_subTenBtn;
        public GGroup m_sellNumGroup;
        public GTextField m_sellTips;
        public GGroup m_sellGroup;
        public GList m_myGoods;
        public GButton m_recaptionAllBtn;
        public GGroup m_myGoodsShelfGroup;
        /// <summary>
        /// Despite its name, m_tipsDesText is typed GButton, so the cast requires child 71 to be a
        /// button.
        /// </summary>
        public GButton m_tipsDesText;
        public GTextField m_stageTipsText;
        public GTextField m_stageTipsText1;
        public const string URL = "ui://v48fgwnflbw90";

        public static UI_AuctionShopView CreateInstance() {
            return (UI_AuctionShopView)FairyGUI.UIPackage.CreateObject("Auction", "AuctionShopView");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_selectIndex = GetControllerAt(0);
            m_heroOrEquip = GetControllerAt(1);
            m_selecthour = GetControllerAt(2);
            m_filtrate = GetControllerAt(3);
            // Child indices skip numbers such as 0 and 1, 7 to 13, and 26 to 27; those children
            // exist in the layout but get no field here.
            m_shopName = (GTextField)GetChildAt(2);
            m_buyBtn = (GButton)GetChildAt(3);
            m_sellBtn = (GButton)GetChildAt(4);
            m_myGoodsBtn = (GButton)GetChildAt(5);
            m_returnBtn = (GButton)GetChildAt(6);
            // Each cast throws InvalidCastException if the child at that index has a different
            // type, for example if the layout is reordered so that index 14 is no longer a list.
            m_buyViewList = (GList)GetChildAt(14);
            m_searchBtn = (GButton)GetChildAt(15);
            m_all = (GComboBox)GetChildAt(16);
            m_searchText = (GTextInput)GetChildAt(19);
            m_equipPos = (GComboBox)GetChildAt(20);
            m_equipLv = (GComboBox)GetChildAt(21);
            m_equipQuality = (GComboBox)GetChildAt(22);
            m_equipAuthenticate = (GComboBox)GetChildAt(23);
            m_heroType = (GComboBox)GetChildAt(24);
            m_heroCamp = (GComboBox)GetChildAt(25);
            // m_buyGroup, m_sellGroup and m_myGoodsShelfGroup are GGroup children, and in FairyGUI
            // hiding a group also hides its members.
            m_buyGroup = (GGroup)GetChildAt(28);
            m_sellHeroTypeBtn = (GButton)GetChildAt(30);
            m_sellEquipTypeBtn = (GButton)GetChildAt(31);
            m_equipList = (GList)GetChildAt(32);
            m_serviceChargeIcon = (GLoader)GetChildAt(33);
            m_sellIcon = (GLoader)GetChildAt(34);
            m_putawayBtn = (GButton)GetChildAt(35);
            m_resetBtn = (GButton)GetChildAt(36);
            m_serviceCharge = (GTextField)GetChildAt(39);
            m_sellUnitPrice = (GTextInput)GetChildAt(40);
            m_addPriceBtn = (GButton)GetChildAt(41);
            m_subPriceBtn = (GButton)GetChildAt(42);
            m_heroList = (GList)GetChildAt(45);
            m_selectHour1 = (GButton)GetChildAt(46);
            m_selectHour0 = (GButton)GetChildAt(47);
            m_selectHour2 = (GButton)GetChildAt(48);
            // The quantity steppers sit at 50 and 52 to 54, around the m_sellNum field at 51,
            // while 49 and 55 have no field.
            m_subBtn = (GButton)GetChildAt(50);
            m_sellNum = (GTextField)GetChildAt(51);
            m_addBtn = (GButton)GetChildAt(52);
            m_addTenBtn = (GButton)GetChildAt(53);
            m_subTenBtn = (GButton)GetChildAt(54);
            m_sellNumGroup = (GGroup)GetChildAt(56);
            m_sellTips = (GTextField)GetChildAt(57);
            m_sellGroup = (GGroup)GetChildAt(58);
            m_myGoods = (GList)GetChildAt(66);
            m_recaptionAllBtn = (GButton)GetChildAt(67);
            m_myGoodsShelfGroup = (GGroup)GetChildAt(70);
            m_tipsDesText = (GButton)GetChildAt(71);
            // The last two fields read children 72 and 73, so the layout must hold at least 74
            // children or these lookups fail.
            m_stageTipsText = (GTextField)GetChildAt(72);
            m_stageTipsText1 = (GTextField)GetChildAt(73);
        }
    }
}
