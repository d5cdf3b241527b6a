/*
 * Wraps the WingCompareView screen of the WingCompare package. ConstructFromXML lets the base
 * class build the children first, then binds two controllers and twenty-one children by their
 * display-list position. Any child whose index is not listed stays unbound, and changing the
 * layout's child order means updating these indices.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WingCompare
{
    public class UI_WingCompareView : GComponent
    {
        public Controller m_haveWing;
        public Controller m_wingFilter;
        public GTextField m_title;
        public GTextField m_attrTipsText;
        public GList m_wingList;
        public GButton m_closeBtn;
        public GGroup m_empty;
        public GButton m_nonEquipRadio;
        public GButton m_haveEquipRadio;
        public GGroup m_filter;
        public GTextField m_baseAttributeTxt0;
        public GTextField m_baseAttributeTxt1;
        public GTextField m_baseAttributeTxt2;
        public GTextField m_additiveAttribute0;
        public GTextField m_additiveAttribute1;
        public GTextField m_additiveAttribute2;
        public GTextField m_additiveAttribute3;
        public GGroup m_additive_attribute_main;
        public GTextField m_equipName_main;
        public GTextField m_fightingNum_main;
        public GTextField m_equipType_main;
        public GButton m_currentWing;
        public GGroup m_equipProfiles;
        public const string URL = "ui://sckmm0r9tmg60";

        public static UI_WingCompareView CreateInstance()
        {
            return (UI_WingCompareView)UIPackage.CreateObject("WingCompare", "WingCompareView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indices are separate from child indices: zero is m_haveWing and one is
            // m_wingFilter.
            m_haveWing = GetControllerAt(0);
            m_wingFilter = GetControllerAt(1);
            // Children zero to two and four to nine are not bound.
            m_title = (GTextField)GetChildAt(3);
            m_attrTipsText = (GTextField)GetChildAt(10);
            m_wingList = (GList)GetChildAt(11);
            m_closeBtn = (GButton)GetChildAt(13);
            // The empty-state group at nineteen and the filter group at twenty-two bracket the two
            // radio buttons at twenty and twenty-one.
            m_empty = (GGroup)GetChildAt(19);
            m_nonEquipRadio = (GButton)GetChildAt(20);
            m_haveEquipRadio = (GButton)GetChildAt(21);
            m_filter = (GGroup)GetChildAt(22);
            // Index twenty-three is skipped, the base attributes take twenty-four to twenty-six,
            // and twenty-seven is skipped before the additive attributes.
            m_baseAttributeTxt0 = (GTextField)GetChildAt(24);
            m_baseAttributeTxt1 = (GTextField)GetChildAt(25);
            m_baseAttributeTxt2 = (GTextField)GetChildAt(26);
            m_additiveAttribute0 = (GTextField)GetChildAt(28);
            m_additiveAttribute1 = (GTextField)GetChildAt(29);
            m_additiveAttribute2 = (GTextField)GetChildAt(30);
            m_additiveAttribute3 = (GTextField)GetChildAt(31);
            // Indices thirty-two to thirty-seven are consecutive and end with the profiles group.
            m_additive_attribute_main = (GGroup)GetChildAt(32);
            m_equipName_main = (GTextField)GetChildAt(33);
            m_fightingNum_main = (GTextField)GetChildAt(34);
            m_equipType_main = (GTextField)GetChildAt(35);
            m_currentWing = (GButton)GetChildAt(36);
            m_equipProfiles = (GGroup)GetChildAt(37);
        }
    }
}
