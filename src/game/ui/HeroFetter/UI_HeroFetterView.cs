/*
 * Typed wrapper for the HeroFetterView component. It binds controller 0, two lists and a close
 * button by index, after the base class has built them from the package XML.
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
    public class UI_HeroFetterView : GComponent
    {
        public Controller m_isHaveAttr;
        public GList m_herofetterList;
        public GButton m_closeBtn;
        public GList m_attrList;

        public const string URL = "ui://wrjhuvcepe6e1";

		public static UI_HeroFetterView CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroFetterView>(UIPackage.CreateObject("HeroFetter", "HeroFetterView"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed separately from children, so this index 0 and the child
            // indices below do not overlap.
            m_isHaveAttr = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 to 6 are not bound; the lookups start at index 7.
            m_herofetterList = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_attrList = FairyILRObject.Cast<GList>(GetChildAt(9));
        }
    }
}
