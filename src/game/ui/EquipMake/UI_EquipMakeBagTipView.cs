/*
 * Binds the two buttons of the EquipMakeBagTipView component, cancel and arrange, to fields;
 * children 0 to 3 are left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipMake
{
    public class UI_EquipMakeBagTipView : GComponent
    {
        public const string URL = "ui://act1ygwkfkue2y";

        public static UI_EquipMakeBagTipView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipMakeBagTipView>(UIPackage.CreateObject("EquipMake", "EquipMakeBagTipView"));
        }

        public GButton m_cancelBtn;
        public GButton m_arrangeBtn;
        /// <summary>
        /// Binding is by index only, so the buttons must stay the fifth and sixth children of the
        /// component.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_arrangeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
        }
    }
}
