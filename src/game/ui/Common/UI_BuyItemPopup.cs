/*
 * Binds the parts of a purchase popup from the Common package: title and tip texts, two nested
 * UI_RewardItem components, number texts, two buttons and a group. ConstructFromXML reads child 3
 * and children 8 through 16 after the base build, and the other children stay unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_BuyItemPopup : GComponent
    {
        public GTextField m_title;
        public GTextField m_tips;
        public UI_RewardItem m_costItem;
        public UI_RewardItem m_buyItem;
        public GTextField m_costNum;
        public GTextField m_buyNum;
        public GTextField m_canBuyTip;
        public GButton m_buyBtn;
        public GButton m_closeBtn;
        public GGroup m_GoldBuyGroup;
        public const string URL = "ui://2euksgyirynwy2c";

        public static UI_BuyItemPopup CreateInstance()
        {
            return (UI_BuyItemPopup)UIPackage.CreateObject("Common", "BuyItemPopup");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(3);
            m_tips = (GTextField)GetChildAt(8);
            // These casts need the nested children to be built as UI_RewardItem, which depends on
            // FairyGUI creating that package item as that class.
            m_costItem = (UI_RewardItem)GetChildAt(9);
            m_buyItem = (UI_RewardItem)GetChildAt(10);
            m_costNum = (GTextField)GetChildAt(11);
            m_buyNum = (GTextField)GetChildAt(12);
            m_canBuyTip = (GTextField)GetChildAt(13);
            m_buyBtn = (GButton)GetChildAt(14);
            m_closeBtn = (GButton)GetChildAt(15);
            m_GoldBuyGroup = (GGroup)GetChildAt(16);
        }
    }
}
