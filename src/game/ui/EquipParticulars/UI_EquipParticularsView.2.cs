/*
 * Binds the EquipParticularsView component of the EquipParticulars package to typed fields. These
 * cover one controller, texts for name, combat value, type and level limit, several buttons, a
 * group, images and three attribute components. Controllers and children are bound separately:
 * GetControllerAt(0) reads the first controller, while GetChildAt walks the display children.
 * CreateInstance returns a typed view only if EquipParticularsBinder.BindAll has registered the
 * URL first.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipParticulars
{
    public class UI_EquipParticularsView : GComponent
    {
        public const string URL = "ui://d10jikd3cx7l42";

        public static UI_EquipParticularsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipParticularsView>(UIPackage.CreateObject("EquipParticulars", "EquipParticularsView"));
        }

        public Controller m_onlyShow;
        public GTextField m_getEquipisIdentifyTxt;
        public GTextField m_equipName;
        public GTextField m_fighttingNum;
        public GTextField m_equipType;
        public GTextField m_restrictLv;
        public GButton m_closeBtn;
        public GButton m_comparisonBtn;
        public GButton m_recycleBtn;
        public GGroup m_comparisonGroup;
        public GButton m_unidentifyRecycleBtn;
        public GImage m_lockFrame;
        public GButton m_lockBtn;
        public GButton m_itemBtn;
        public GImage m_maskBg;
        public GTextField m_isIdentifyText;
        public GImage m_lockIcon;
        public GComponent m_equipAddCom;
        public GComponent m_baseAttributeTxt0;
        public GComponent m_baseAttributeTxt1;
        public GComponent m_baseAttributeTxt2;
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller index counts controllers, not children, so it does not shift when
            // children are added or moved.
            m_onlyShow = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 to 7 are not bound, and the fields run from 8 to 27 without gaps.
            // Inserting a child anywhere before 27 in the package shifts every later field onto
            // the wrong object.
            m_getEquipisIdentifyTxt = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_equipName = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_fighttingNum = FairyILRObject.Cast<GTextField>(GetChildAt(10));
            m_equipType = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_restrictLv = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
            m_comparisonBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
            m_recycleBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
            // A GGroup is a child in its own right, so it takes index 16 and does not change the
            // indexes of the children it groups.
            m_comparisonGroup = FairyILRObject.Cast<GGroup>(GetChildAt(16));
            m_unidentifyRecycleBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_lockFrame = FairyILRObject.Cast<GImage>(GetChildAt(18));
            m_lockBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            m_itemBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
            m_maskBg = FairyILRObject.Cast<GImage>(GetChildAt(21));
            m_isIdentifyText = FairyILRObject.Cast<GTextField>(GetChildAt(22));
            m_lockIcon = FairyILRObject.Cast<GImage>(GetChildAt(23));
            m_equipAddCom = FairyILRObject.Cast<GComponent>(GetChildAt(24));
            // The three attribute slots are plain GComponent children at consecutive indexes 25 to
            // 27, numbered 0 to 2 in the same order.
            m_baseAttributeTxt0 = FairyILRObject.Cast<GComponent>(GetChildAt(25));
            m_baseAttributeTxt1 = FairyILRObject.Cast<GComponent>(GetChildAt(26));
            m_baseAttributeTxt2 = FairyILRObject.Cast<GComponent>(GetChildAt(27));
        }
    }
}
