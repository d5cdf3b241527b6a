/*
 * Wraps the WingParticularsView component of the WingParticulars package. ConstructFromXML lets
 * the base class build the children, then caches one controller and twenty-two children by
 * display-list index, so the order of these assignments mirrors the layout. Construction throws if
 * any child's type differs from its cast.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WingParticulars
{
    public class UI_WingParticularsView : GComponent
    {
        public Controller m_button;
        public GTextField m_equipName;
        public GTextField m_fighttingNum;
        public GTextField m_equipType;
        public GTextField m_restrictLv;
        public GButton m_closeBtn;
        public GButton m_comparisonBtn;
        public GButton m_recycleBtn;
        public GGroup m_comparisonGroup;
        public GButton m_unidentifyRecycleBtn;
        public GButton m_currentWing;
        public GImage m_lockIcon;
        public GTextField m_quality;
        public GTextField m_baseAttributeTxt0;
        public GTextField m_baseAttributeTxt1;
        public GTextField m_baseAttributeTxt2;
        public GTextField m_title;
        public GTextField m_additionAttributeTxt0;
        public GTextField m_additionAttributeTxt1;
        public GTextField m_additionAttributeTxt2;
        public GTextField m_additionAttributeTxt3;
        public GImage m_lockFrame;
        public GButton m_lockBtn;
        public const string URL = "ui://spbc4f7ctmg60";

        public static UI_WingParticularsView CreateInstance()
        {
            return (UI_WingParticularsView)UIPackage.CreateObject("WingParticulars", "WingParticularsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The only controller is at index zero, which is counted apart from the children.
            m_button = GetControllerAt(0);
            // Children zero to seven are left unbound. The bound children start at eight and run
            // consecutively up to twenty-two.
            m_equipName = (GTextField)GetChildAt(8);
            m_fighttingNum = (GTextField)GetChildAt(9);
            m_equipType = (GTextField)GetChildAt(10);
            m_restrictLv = (GTextField)GetChildAt(11);
            m_closeBtn = (GButton)GetChildAt(12);
            m_comparisonBtn = (GButton)GetChildAt(13);
            m_recycleBtn = (GButton)GetChildAt(14);
            // The comparison group at fifteen follows the close, comparison and recycle buttons at
            // twelve to fourteen.
            m_comparisonGroup = (GGroup)GetChildAt(15);
            m_unidentifyRecycleBtn = (GButton)GetChildAt(16);
            m_currentWing = (GButton)GetChildAt(17);
            m_lockIcon = (GImage)GetChildAt(18);
            m_quality = (GTextField)GetChildAt(19);
            m_baseAttributeTxt0 = (GTextField)GetChildAt(20);
            m_baseAttributeTxt1 = (GTextField)GetChildAt(21);
            m_baseAttributeTxt2 = (GTextField)GetChildAt(22);
            // Indices twenty-three and twenty-four are skipped, and the title and four addition
            // attribute texts use twenty-five to twenty-nine.
            m_title = (GTextField)GetChildAt(25);
            m_additionAttributeTxt0 = (GTextField)GetChildAt(26);
            m_additionAttributeTxt1 = (GTextField)GetChildAt(27);
            m_additionAttributeTxt2 = (GTextField)GetChildAt(28);
            m_additionAttributeTxt3 = (GTextField)GetChildAt(29);
            // The lock frame and the lock button are the last bound children, at thirty and
            // thirty-one.
            m_lockFrame = (GImage)GetChildAt(30);
            m_lockBtn = (GButton)GetChildAt(31);
        }
    }
}
