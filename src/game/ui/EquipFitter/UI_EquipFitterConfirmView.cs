/*
 * Typed wrapper for the EquipFitterConfirmView package component. By child position in
 * ConstructFromXML, it binds its first controller, two power text fields, a cancel GButton, a
 * UI_ReplaceBtn and a diff text field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_EquipFitterConfirmView : GComponent
    {
        public Controller m_diff;
        public GTextField m_currentPower;
        public GTextField m_previewPower;
        public GButton m_cancelBtn;
        public UI_ReplaceBtn m_replaceBtn;
        public GTextField m_diffValue;
        public const string URL = "ui://aepic9vjl6w4h2j";

        public static UI_EquipFitterConfirmView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipFitterConfirmView>(UIPackage.CreateObject("EquipFitter", "EquipFitterConfirmView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_diff = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_currentPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(7));
            m_previewPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(8));
            m_cancelBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(9));
            // This cast yields UI_ReplaceBtn only if BindAll registered that item's URL before
            // this view was built. Children 0 to 6, 11 and 12 are left unbound.
            m_replaceBtn = FairyILRObject.Cast<UI_ReplaceBtn>(this.GetChildAt(10));
            m_diffValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(13));
        }
    }
}
