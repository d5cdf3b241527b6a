/*
 * Wraps the WinPopupView component. After the base class builds its children, ConstructFromXML
 * caches three lists, a battle-details button and a mask graph by their position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WinPopup
{
    public class UI_WinPopupView : GComponent
    {
        public GList m_itemGetList;
        public GButton m_battleDetailsBtn;
        public GList m_textList;
        public GList m_currencyList;
        public GGraph m_mask;
        public const string URL = "ui://leoe9276rc3t0";

        public static UI_WinPopupView CreateInstance()
        {
            return (UI_WinPopupView)UIPackage.CreateObject("WinPopup", "WinPopupView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child zero is skipped and the fields map to children one through five in order. A
            // child of a different type throws on its cast.
            m_itemGetList = (GList)GetChildAt(1);
            m_battleDetailsBtn = (GButton)GetChildAt(2);
            m_textList = (GList)GetChildAt(3);
            m_currencyList = (GList)GetChildAt(4);
            m_mask = (GGraph)GetChildAt(5);
        }
    }
}
