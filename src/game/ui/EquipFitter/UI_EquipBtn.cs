/*
 * Typed GButton subclass for the EquipBtn package item. Its ConstructFromXML exposes the second
 * controller and eleven of its children as m_ fields, including nested UI_EquipIcon and
 * UI_HeroIcon instances. The nested casts only yield those subclass types when
 * EquipFitterBinder.BindAll has registered their items before this button is built.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_EquipBtn : GButton
    {
        public Controller m_detail;
        public UI_EquipIcon m_equipIcon;
        public GImage m_intensifyBg;
        public GTextField m_intensifyLv;
        public GImage m_intensifyBg15;
        public GLoader m_suit;
        public UI_HeroIcon m_heroIcon;
        public GTextField m_score;
        public GLoader m_mainAttrIcon;
        public GTextField m_mainAttrValue;
        public GList m_attrList;
        public GGroup m_info;
        public const string URL = "ui://aepic9vjvhnti";

        public static UI_EquipBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipBtn>(UIPackage.CreateObject("EquipFitter", "EquipBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 is left unbound here; m_detail is the second controller in the
            // item's list.
            m_detail = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            m_equipIcon = FairyILRObject.Cast<UI_EquipIcon>(this.GetChildAt(0));
            m_intensifyBg = FairyILRObject.Cast<GImage>(this.GetChildAt(2));
            m_intensifyLv = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
            m_intensifyBg15 = FairyILRObject.Cast<GImage>(this.GetChildAt(4));
            m_suit = FairyILRObject.Cast<GLoader>(this.GetChildAt(5));
            m_heroIcon = FairyILRObject.Cast<UI_HeroIcon>(this.GetChildAt(6));
            // Children 1, 7, 8 and 10 are skipped. Every index is tied to the editor's child
            // order, so inserting or moving a child shifts the fields bound after it.
            m_score = FairyILRObject.Cast<GTextField>(this.GetChildAt(9));
            m_mainAttrIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(11));
            m_mainAttrValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(12));
            m_attrList = FairyILRObject.Cast<GList>(this.GetChildAt(13));
            m_info = FairyILRObject.Cast<GGroup>(this.GetChildAt(14));
        }
    }
}
