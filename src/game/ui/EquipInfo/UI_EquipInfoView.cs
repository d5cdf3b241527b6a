/*
 * Typed wrapper for the EquipInfoView component of the separate EquipInfo package, which
 * CreateInstance builds by package and resource name. ConstructFromXML first lets the base class
 * create the children. It then binds the first controller and seventeen children to m_ fields by
 * display-list index: text fields, a list, a loader, two nested components and five buttons.
 * EquipFitterBinder registers no URL from this package, so the factory builds this class for the
 * item only if some other registration maps its URL here.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipInfo
{
    public class UI_EquipInfoView : GComponent
    {
        public Controller m_isWear;
        public GComponent m_equip;
        public GTextField m_equipName;
        public GTextField m_equipDescribeText;
        public GTextField m_mainAttrName;
        public GTextField m_mainAttrNum;
        public GList m_attrList;
        public GLoader m_suitIcon;
        public GTextField m_suitName;
        public GTextField m_suitDescribe;
        public GTextField m_heroName;
        public GButton m_dischargeBtn;
        public GButton m_changeBtn;
        public GButton m_lockBtn;
        public GButton m_sellBtn;
        public GButton m_intensifyBtn;
        public GComponent m_heroIcon;
        public GTextField m_scoreText;
        public const string URL = "ui://yng27lmyqqxr0";

        public static UI_EquipInfoView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipInfoView>(UIPackage.CreateObject("EquipInfo", "EquipInfoView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isWear = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            // m_equip and m_heroIcon are bound as plain GComponent, so only base component members
            // are reachable through them.
            m_equip = FairyILRObject.Cast<GComponent>(this.GetChildAt(3));
            m_equipName = FairyILRObject.Cast<GTextField>(this.GetChildAt(4));
            m_equipDescribeText = FairyILRObject.Cast<GTextField>(this.GetChildAt(5));
            m_mainAttrName = FairyILRObject.Cast<GTextField>(this.GetChildAt(8));
            m_mainAttrNum = FairyILRObject.Cast<GTextField>(this.GetChildAt(9));
            m_attrList = FairyILRObject.Cast<GList>(this.GetChildAt(10));
            m_suitIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(11));
            m_suitName = FairyILRObject.Cast<GTextField>(this.GetChildAt(12));
            m_suitDescribe = FairyILRObject.Cast<GTextField>(this.GetChildAt(13));
            // Indices skip 0 to 2, 6 and 7, 14 and 15, 22, and 24 and 25, so those children stay
            // unexposed. Any change to the item's child order shifts every binding after it.
            m_heroName = FairyILRObject.Cast<GTextField>(this.GetChildAt(16));
            m_dischargeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(17));
            m_changeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(18));
            m_lockBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(19));
            m_sellBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(20));
            m_intensifyBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(21));
            m_heroIcon = FairyILRObject.Cast<GComponent>(this.GetChildAt(23));
            m_scoreText = FairyILRObject.Cast<GTextField>(this.GetChildAt(26));
        }
    }
}
