/*
 * Typed wrapper for the SmallNodeBtn button of the TalentTree package, with the same field layout
 * as UI_BigNodeBtn: controllers at indices 1 and 2, loaders at children 0 and 3, and a text field
 * at child 2. CreateInstance fetches the object from UIPackage, and ConstructFromXML binds the
 * fields once the base class has built it. A set static delegate replaces either method's body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.TalentTree
{
	public class UI_SmallNodeBtn : GButton
	{
		public Controller m_nodeType;
		public Controller m_type;
		public GLoader m_bg;
		public GTextField m_num;
		public GLoader m_mask;
		public const string URL = "ui://8d9c9gi3mvwkl";

		private static __XLua_Gen_Delegate966 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_SmallNodeBtn CreateInstance()
		{
			__XLua_Gen_Delegate966 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_SmallNodeBtn>(UIPackage.CreateObject("TalentTree", "SmallNodeBtn"));
		}

		public override void ConstructFromXML(XML xml)
		{
			__XLua_Gen_Delegate1 __XLua_Gen_Delegate = __Hotfix0_ConstructFromXML;
			if (__XLua_Gen_Delegate != null)
			{
				__XLua_Gen_Delegate(this, xml);
				return;
			}
			// This call must come first, because the controllers and children indexed below exist
			// only after the base builds them from the XML.
			base.ConstructFromXML(xml);
			this.m_nodeType = FairyILRObject.Cast<Controller>(base.GetControllerAt(1));
			this.m_type = FairyILRObject.Cast<Controller>(base.GetControllerAt(2));
			this.m_bg = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
			this.m_num = FairyILRObject.Cast<GTextField>(base.GetChildAt(2));
			this.m_mask = FairyILRObject.Cast<GLoader>(base.GetChildAt(3));
		}

		public UI_SmallNodeBtn()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_SmallNodeBtn._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
