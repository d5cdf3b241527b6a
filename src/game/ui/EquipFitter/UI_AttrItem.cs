/*
 * Typed wrapper for the AttrItem package component. Once the base class has built the children, it
 * binds the first two as the m_attrName and m_attrValue text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_AttrItem : GComponent
    {
        public GTextField m_attrName;
        public GTextField m_attrValue;
        public const string URL = "ui://aepic9vjpj3wa";

        public static UI_AttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrItem>(UIPackage.CreateObject("EquipFitter", "AttrItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call has to come first, because it creates the children that GetChildAt
            // reads below.
            base.ConstructFromXML(xml);

            m_attrName = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
            m_attrValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
        }
    }
}
