/*
 * Typed wrapper for the EquipAttrItem package component. ConstructFromXML binds child 0 as the
 * m_icon loader and child 1 as the m_title text field, so those two children must keep that order
 * and type.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_EquipAttrItem : GComponent
    {
        public GLoader m_icon;
        public GTextField m_title;
        public const string URL = "ui://aepic9vjply0t";

        public static UI_EquipAttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipAttrItem>(UIPackage.CreateObject("EquipFitter", "EquipAttrItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = FairyILRObject.Cast<GLoader>(this.GetChildAt(0));
            m_title = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
        }
    }
}
