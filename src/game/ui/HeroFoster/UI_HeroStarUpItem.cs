/*
 * Typed wrapper for the HeroStarUpItem component. It binds its first three children, a nested
 * component and two text fields, once base.ConstructFromXML has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroFoster
{
    [Hotfix]
    [LuaCallCSharp]
    [ReflectionUse]
    public class UI_HeroStarUpItem : GComponent
    {
        public GComponent m_itemIcon;
        public GTextField m_needText;
        public GTextField m_needName;

        public const string URL = "ui://igdvez7kx7aqk";

		public static UI_HeroStarUpItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroStarUpItem>(UIPackage.CreateObject("HeroFoster", "HeroStarUpItem"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is typed only as GComponent, so any more specific type it has must be
            // obtained separately.
            m_itemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_needText = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_needName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
