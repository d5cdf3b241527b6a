/*
 * Wraps one entry of the WingCompare package. ConstructFromXML lets the base class build the
 * children, then caches the first controller and selected children by display-list index. These
 * indices are fixed by the layout, and any index not listed is a child that this code does not
 * expose.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WingCompare
{
    public class UI_WingCompareItem : GComponent
    {
        public Controller m_haveHero;
        public GTextField m_equipName;
        public GTextField m_fightingNum;
        public GTextField m_restrictLv;
        public GButton m_dressBtn;
        public GTextField m_baseAttributeTxt0;
        public GTextField m_baseAttributeTxt1;
        public GTextField m_baseAttributeTxt2;
        public GTextField m_attrTipsText;
        public GTextField m_additiveAttribute0;
        public GTextField m_additiveAttribute1;
        public GTextField m_additiveAttribute2;
        public GTextField m_additiveAttribute3;
        public GLoader m_fightingChangeImg;
        public GButton m_heroAvatar;
        public GImage m_recommended;
        public GButton m_wingBtn;
        public const string URL = "ui://sckmm0r9fz0b2";

        public static UI_WingCompareItem CreateInstance()
        {
            return (UI_WingCompareItem)UIPackage.CreateObject("WingCompare", "WingCompareItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed separately from children, so m_haveHero takes controller
            // index zero while child zero stays unbound.
            m_haveHero = GetControllerAt(0);
            m_equipName = (GTextField)GetChildAt(1);
            m_fightingNum = (GTextField)GetChildAt(2);
            m_restrictLv = (GTextField)GetChildAt(3);
            m_dressBtn = (GButton)GetChildAt(4);
            // Children five to seven are skipped, so the three base attribute texts start at index
            // eight.
            m_baseAttributeTxt0 = (GTextField)GetChildAt(8);
            m_baseAttributeTxt1 = (GTextField)GetChildAt(9);
            m_baseAttributeTxt2 = (GTextField)GetChildAt(10);
            // Indices eleven and twelve are skipped. The tips text and the four additive attribute
            // texts then fill thirteen to seventeen.
            m_attrTipsText = (GTextField)GetChildAt(13);
            m_additiveAttribute0 = (GTextField)GetChildAt(14);
            m_additiveAttribute1 = (GTextField)GetChildAt(15);
            m_additiveAttribute2 = (GTextField)GetChildAt(16);
            m_additiveAttribute3 = (GTextField)GetChildAt(17);
            m_fightingChangeImg = (GLoader)GetChildAt(18);
            m_heroAvatar = (GButton)GetChildAt(19);
            // The recommended mark is the only GImage bound here, and its cast fails if index
            // twenty-two holds another type.
            m_recommended = (GImage)GetChildAt(22);
            m_wingBtn = (GButton)GetChildAt(23);
        }
    }
}
