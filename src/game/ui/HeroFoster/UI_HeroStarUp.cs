/*
 * Typed wrapper for the HeroFoster HeroStarUp component. It binds the first two children, a button
 * and a list, after FairyGUI has built the component.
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
    public class UI_HeroStarUp : GComponent
    {
        public GButton m_starUpBtn;
        public GList m_starUpItemList;

        public const string URL = "ui://igdvez7kx7aqf";

		/// <summary>
		/// Looks up the item by its package and item names rather than by the URL constant, then
		/// casts it to this type.
		/// </summary>
		public static UI_HeroStarUp CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroStarUp>(UIPackage.CreateObject("HeroFoster", "HeroStarUp"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_starUpBtn = FairyILRObject.Cast<GButton>(GetChildAt(0));
            m_starUpItemList = FairyILRObject.Cast<GList>(GetChildAt(1));
        }
    }
}
