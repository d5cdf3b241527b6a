/*
 * Binds the text and icon of one base attribute row, children 0 and 1 of the "EquipBaseAttrCom"
 * component; both fields stay null until ConstructFromXML has run after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_EquipBaseAttrCom : GComponent
    {
        public GTextField m_baseAttributeTxt;
        public GLoader m_baseAttributeIcon;
        public const string URL = "ui://2euksgyijagdmx";

        public static UI_EquipBaseAttrCom CreateInstance()
        {
            return (UI_EquipBaseAttrCom)UIPackage.CreateObject("Common", "EquipBaseAttrCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_baseAttributeTxt = (GTextField)GetChildAt(0);
            m_baseAttributeIcon = (GLoader)GetChildAt(1);
        }
    }
}
