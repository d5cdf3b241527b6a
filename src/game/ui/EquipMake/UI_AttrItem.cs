/*
 * Binds the AttrItem component of the EquipMake package to typed fields: an icon loader and a
 * value text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipMake
{
    public class UI_AttrItem : GComponent
    {
        public const string URL = "ui://act1ygwkfkue2m";

        public static UI_AttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrItem>(UIPackage.CreateObject("EquipMake", "AttrItem"));
        }

        public GLoader m_attrIcon;
        public GTextField m_attrValue;
        /// <summary>
        /// Children are fetched by position, so indexes 0 and 1 must match the child order in the
        /// package layout.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_attrValue = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
