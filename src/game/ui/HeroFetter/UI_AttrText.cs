/*
 * Typed wrapper for the HeroFetter AttrText component. It exposes its single text field, child 0,
 * once the base class has built the children.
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
    public class UI_AttrText : GComponent
    {
        public GTextField m_attrText;

        public const string URL = "ui://wrjhuvceh5bbb";

		public static UI_AttrText CreateInstance()
		{
			return FairyILRObject.Cast<UI_AttrText>(UIPackage.CreateObject("HeroFetter", "AttrText"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 only exists after base.ConstructFromXML has run.
            m_attrText = FairyILRObject.Cast<GTextField>(GetChildAt(0));
        }
    }
}
