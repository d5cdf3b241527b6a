/*
 * Typed wrapper for the HeroFetterTipsView component. It binds two buttons and two rich text
 * fields that sit at the end of its child list, after base.ConstructFromXML has built the
 * children.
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
    public class UI_HeroFetterTipsView : GComponent
    {
        public GButton m_affirmBtn;
        public GButton m_closeBtn;
        public GRichTextField m_describeText;
        public GRichTextField m_attrText;

        public const string URL = "ui://wrjhuvcelf04c";

		public static UI_HeroFetterTipsView CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroFetterTipsView>(UIPackage.CreateObject("HeroFetter", "HeroFetterTipsView"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 5 are not bound here; the first bound child is index 6, and the rest
            // run in sequence through index 9.
            m_affirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_describeText = FairyILRObject.Cast<GRichTextField>(GetChildAt(8));
            m_attrText = FairyILRObject.Cast<GRichTextField>(GetChildAt(9));
        }
    }
}
