/*
 * Typed wrapper for the EquipDetailAttr package component, which reads its name and value text
 * fields from the first two children during ConstructFromXML. The layout matches UI_AttrItem's
 * bindings, but the component is registered under its own URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_EquipDetailAttr : GComponent
    {
        public GTextField m_attrName;
        public GTextField m_attrValue;
        public const string URL = "ui://aepic9vj11tih2e";

        public static UI_EquipDetailAttr CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipDetailAttr>(UIPackage.CreateObject("EquipFitter", "EquipDetailAttr"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attrName = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
            m_attrValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
        }
    }
}
