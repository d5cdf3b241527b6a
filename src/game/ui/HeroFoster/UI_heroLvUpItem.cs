/*
 * Typed wrapper for the HeroFoster heroLvUpItem component. It binds a nested component, three text
 * fields and two buttons by child index, after the base class has built the children from the
 * package XML.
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
    public class UI_heroLvUpItem : GComponent
    {
        public GComponent m_item;
        public GTextField m_name;
        public GTextField m_expNum;
        public GTextField m_expendNum;
        public GButton m_addBtn;
        public GButton m_subBtn;

        public const string URL = "ui://igdvez7kx7aqc";

		public static UI_heroLvUpItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_heroLvUpItem>(UIPackage.CreateObject("HeroFoster", "heroLvUpItem"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            // Index 1 is not bound, so the text fields are children 2 to 4.
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_expNum = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_expendNum = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            // Index 5 is skipped as well, so the add and subtract buttons are children 6 and 7.
            m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_subBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
        }
    }
}
