/*
 * Typed wrapper for the BigNodeBtn button of the TalentTree package. CreateInstance asks UIPackage
 * for the item by package and item name and casts it. ConstructFromXML lets the base class build
 * the display list, then stores controllers and children by index in public fields for other code
 * to use. Each method defers to its static delegate when that field is set.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.TalentTree
{
	public class UI_BigNodeBtn : GButton
	{
		public Controller m_nodeType;
		public Controller m_type;
		public GLoader m_bg;
		public GTextField m_num;
		public GLoader m_mask;
		public const string URL = "ui://8d9c9gi3mvwkm";

		private static __XLua_Gen_Delegate965 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_BigNodeBtn CreateInstance()
		{
			__XLua_Gen_Delegate965 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_BigNodeBtn>(UIPackage.CreateObject("TalentTree", "BigNodeBtn"));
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
			// The indices are positions in the layout built by base.ConstructFromXML. Controller 0
			// and child 1 are left unbound, and reordering the package layout changes what these
			// fields hold.
			this.m_nodeType = FairyILRObject.Cast<Controller>(base.GetControllerAt(1));
			this.m_type = FairyILRObject.Cast<Controller>(base.GetControllerAt(2));
			this.m_bg = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
			this.m_num = FairyILRObject.Cast<GTextField>(base.GetChildAt(2));
			this.m_mask = FairyILRObject.Cast<GLoader>(base.GetChildAt(3));
		}

		public UI_BigNodeBtn()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_BigNodeBtn._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
