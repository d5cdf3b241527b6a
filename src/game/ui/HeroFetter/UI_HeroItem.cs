/*
 * Typed wrapper for the HeroFetter HeroItem component. It binds a head button, a text field and
 * several images to children 1 through 6 once base construction has finished.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroFetter
{
    [Hotfix]
    [LuaCallCSharp]
    [ReflectionUse]
    public class UI_HeroItem : GComponent
    {
        public GButton m_headIron;
        public GImage m_red;
        public GImage m_mask;
        public GImage m_lockBg;
        public GTextField m_lock;
        public GImage m_rareTab;

        public const string URL = "ui://wrjhuvceydc14";

		/// <summary>
		/// Creates the item by package and item name, then casts it to this type with
		/// FairyILRObject.Cast. The HeroFetter package must already be available to UIPackage.
		/// </summary>
		public static UI_HeroItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroItem>(UIPackage.CreateObject("HeroFetter", "HeroItem"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is not bound; the fields map in order to indices 1 to 6.
            m_headIron = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_mask = FairyILRObject.Cast<GImage>(GetChildAt(3));
            m_lockBg = FairyILRObject.Cast<GImage>(GetChildAt(4));
            m_lock = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_rareTab = FairyILRObject.Cast<GImage>(GetChildAt(6));
        }
    }
}
