/*
 * Typed view over the TalentResetTipsView component. It exposes a type controller, a close button,
 * title and content text, and two action buttons, all looked up by index after the base class
 * builds the component from XML. TalentTreeBinder.BindAll registers a creator for this class's
 * URL. CreateInstance creates the item by package and item name. Each method and the constructor
 * check a static delegate first; a set delegate replaces that method's body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.TalentTree
{
	public class UI_TalentResetTipsView : GComponent
	{
		public Controller m_type;
		public GButton m_closeBtn;
		public GTextField m_title;
		public GTextField m_content;
		public GButton m_btn0;
		public GButton m_btn1;
		public const string URL = "ui://8d9c9gi391j7t";

		private static __XLua_Gen_Delegate967 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_TalentResetTipsView CreateInstance()
		{
			__XLua_Gen_Delegate967 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_TalentResetTipsView>(UIPackage.CreateObject("TalentTree", "TalentResetTipsView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			__XLua_Gen_Delegate1 __XLua_Gen_Delegate = __Hotfix0_ConstructFromXML;
			if (__XLua_Gen_Delegate != null)
			{
				__XLua_Gen_Delegate(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_type = FairyILRObject.Cast<Controller>(base.GetControllerAt(0));
			// Children 0, 1, 3, 5 and 6 are not exposed. The numbers must follow the order of
			// children in the package layout.
			this.m_closeBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(2));
			this.m_title = FairyILRObject.Cast<GTextField>(base.GetChildAt(4));
			this.m_content = FairyILRObject.Cast<GTextField>(base.GetChildAt(7));
			this.m_btn0 = FairyILRObject.Cast<GButton>(base.GetChildAt(8));
			this.m_btn1 = FairyILRObject.Cast<GButton>(base.GetChildAt(9));
		}

		public UI_TalentResetTipsView()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TalentResetTipsView._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
