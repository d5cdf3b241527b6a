/*
 * Typed wrapper for the AttrDiffItem package component. CreateInstance builds it from the
 * EquipFitter package, and ConstructFromXML binds its first controller and three text fields by
 * display-list position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_AttrDiffItem : GComponent
    {
        public Controller m_diff;
        public GTextField m_attrName;
        public GTextField m_attrValue;
        public GTextField m_diffValue;
        public const string URL = "ui://aepic9vjnxuhv";

        public static UI_AttrDiffItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrDiffItem>(UIPackage.CreateObject("EquipFitter", "AttrDiffItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_diff = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_attrName = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
            m_attrValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            // Children 2 and 3 are not bound. Every index follows the item's child order, so
            // reordering children in the editor shifts these bindings.
            m_diffValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(4));
        }
    }
}
