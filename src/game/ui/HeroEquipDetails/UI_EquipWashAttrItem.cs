/*
 * Typed wrapper for the EquipWashAttrItem button. After FairyGUI builds the button, it stores a
 * loader and a text field, looked up by their child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroEquipDetails
{
    [Hotfix]
    [LuaCallCSharp]
    [ReflectionUse]
    public class UI_EquipWashAttrItem : GButton
    {
        public GLoader m_lock;
        public GTextField m_content;

        public const string URL = "ui://yi8bdx9ekp519";

		public static UI_EquipWashAttrItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_EquipWashAttrItem>(UIPackage.CreateObject("HeroEquipDetails", "EquipWashAttrItem"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped. These indices follow the child order in the package editor, so
            // reordering children there changes which object each field receives.
            m_lock = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
