/*
 * Typed view over the TalentTips1View component of the TalentTree package. It exposes name,
 * effect, description and point texts plus level-up and two close buttons. ConstructFromXML binds
 * them by child index once the base class has built the component. CreateInstance creates the item
 * by name. A set static delegate replaces either method's body. TalentTreeBinder.BindAll registers
 * a creator for this class's URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.TalentTree
{
	public class UI_TalentTips1View : GComponent
	{
		public GTextField m_bufferNameText;
		public GButton m_closeBtn;
		public GTextField m_bufferEffectText;
		public GTextField m_bufferDescText;
		public GTextField m_pointText;
		public GButton m_lvUpBtn;
		public GButton m_closeViewBtn;
		public const string URL = "ui://8d9c9gi3mvwk1";

		private static __XLua_Gen_Delegate968 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_TalentTips1View CreateInstance()
		{
			__XLua_Gen_Delegate968 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			// Without a delegate, the item is created by package and item name, and the result is
			// cast to this class.
			return FairyILRObject.Cast<UI_TalentTips1View>(UIPackage.CreateObject("TalentTree", "TalentTips1View"));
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
			// Only children 3, 5 and 8 through 12 are bound, and no controller is bound.
			// UI_TalentTips2View, by contrast, adds type and isMax controllers and next-level
			// texts.
			this.m_bufferNameText = FairyILRObject.Cast<GTextField>(base.GetChildAt(3));
			this.m_closeBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(5));
			this.m_bufferEffectText = FairyILRObject.Cast<GTextField>(base.GetChildAt(8));
			this.m_bufferDescText = FairyILRObject.Cast<GTextField>(base.GetChildAt(9));
			this.m_pointText = FairyILRObject.Cast<GTextField>(base.GetChildAt(10));
			this.m_lvUpBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(11));
			this.m_closeViewBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(12));
		}

		public UI_TalentTips1View()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TalentTips1View._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
