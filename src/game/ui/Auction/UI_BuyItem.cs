/*
 * Listing row for the auction buy list that carries both a hero layout and an equipment layout in
 * one component. Price, time, currency icon and buy button are shared. m_heroGroup sits with the
 * name, description and three attribute texts, and m_equipGroup with the score, main attribute and
 * attribute list. One controller, m_select, is also captured, and all fields are bound by index
 * after the base class constructs the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_BuyItem : GComponent {
        public Controller m_select;
        public GComponent m_item;
        public GTextField m_moneyText;
        public GTextField m_timeText;
        public GLoader m_currencyIcon;
        public GButton m_buyBtn;
        public GTextField m_itemName;
        public GTextField m_heroNameText;
        public GTextField m_desText;
        public GTextField m_attributeText0;
        public GTextField m_attributeText1;
        public GTextField m_attributeText2;
        public GGroup m_heroGroup;
        public GTextField m_scoreText;
        public GLoader m_mainAttrIcon;
        public GTextField m_mainAttrText;
        public GList m_attrList;
        public GGroup m_equipGroup;
        public GTextField m_myItemText;
        public const string URL = "ui://v48fgwnflbw92";

        public static UI_BuyItem CreateInstance() {
            return (UI_BuyItem)FairyGUI.UIPackage.CreateObject("Auction", "BuyItem");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_select = GetControllerAt(0);
            m_item = (GComponent)GetChildAt(1);
            m_moneyText = (GTextField)GetChildAt(2);
            m_timeText = (GTextField)GetChildAt(3);
            m_currencyIcon = (GLoader)GetChildAt(4);
            m_buyBtn = (GButton)GetChildAt(5);
            m_itemName = (GTextField)GetChildAt(6);
            m_heroNameText = (GTextField)GetChildAt(7);
            m_desText = (GTextField)GetChildAt(8);
            // The three attribute texts occupy consecutive children 9 to 11, and the hero group
            // follows at 12. Children 13 and 14 have no field.
            m_attributeText0 = (GTextField)GetChildAt(9);
            m_attributeText1 = (GTextField)GetChildAt(10);
            m_attributeText2 = (GTextField)GetChildAt(11);
            m_heroGroup = (GGroup)GetChildAt(12);
            m_scoreText = (GTextField)GetChildAt(15);
            m_mainAttrIcon = (GLoader)GetChildAt(16);
            m_mainAttrText = (GTextField)GetChildAt(17);
            m_attrList = (GList)GetChildAt(18);
            m_equipGroup = (GGroup)GetChildAt(19);
            // Child 20 is the highest index read, so the layout needs at least 21 children.
            m_myItemText = (GTextField)GetChildAt(20);
        }
    }
}
