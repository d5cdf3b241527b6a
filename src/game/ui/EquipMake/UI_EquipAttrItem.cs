/*
 * Binds the EquipAttrItem component to two text fields, a name and a value, taken from children 0
 * and 1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipMake
{
    public class UI_EquipAttrItem : GComponent
    {
        public const string URL = "ui://act1ygwkfkue2w";

        public static UI_EquipAttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipAttrItem>(UIPackage.CreateObject("EquipMake", "EquipAttrItem"));
        }

        public GTextField m_attrName;
        public GTextField m_attrValue;
        /// <summary>
        /// base.ConstructFromXML builds the children from package data, so it has to come first;
        /// before it the children do not exist yet.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attrName = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_attrValue = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
