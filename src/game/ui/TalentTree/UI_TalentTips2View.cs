/*
 * Typed view over the TalentTips2View component of the TalentTree package. It holds two
 * controllers, name and point texts, level-up and two close buttons, and separate effect and
 * description texts for the current and the next level. ConstructFromXML binds all of them by
 * index after the base class builds the component from XML. CreateInstance creates the item by
 * name. A set static delegate replaces either method.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.TalentTree
{
	public class UI_TalentTips2View : GComponent
	{
		public Controller m_type;
		public Controller m_isMax;
		public GTextField m_bufferNameText;
		public GButton m_closeBtn;
		public GButton m_lvUpBtn;
		public GButton m_closeViewBtn;
		public GTextField m_pointText;
		public GTextField m_nextBufferEffectText;
		public GTextField m_nextBufferDescText;
		public GTextField m_bufferEffectText;
		public GTextField m_bufferDescText;
		public const string URL = "ui://8d9c9gi3mvwk5";

		private static __XLua_Gen_Delegate969 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_TalentTips2View CreateInstance()
		{
			// Returns the delegate's result when set. Otherwise it creates the TalentTips2View
			// item and casts it.
			__XLua_Gen_Delegate969 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_TalentTips2View>(UIPackage.CreateObject("TalentTree", "TalentTips2View"));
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
			// Controllers 0 and 1 are both bound. The next-level texts sit at children 11 and 12
			// and the current-level texts at 15 and 16, with the children between left unbound.
			this.m_type = FairyILRObject.Cast<Controller>(base.GetControllerAt(0));
			this.m_isMax = FairyILRObject.Cast<Controller>(base.GetControllerAt(1));
			this.m_bufferNameText = FairyILRObject.Cast<GTextField>(base.GetChildAt(3));
			this.m_closeBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(5));
			this.m_lvUpBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(6));
			this.m_closeViewBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(7));
			this.m_pointText = FairyILRObject.Cast<GTextField>(base.GetChildAt(8));
			this.m_nextBufferEffectText = FairyILRObject.Cast<GTextField>(base.GetChildAt(11));
			this.m_nextBufferDescText = FairyILRObject.Cast<GTextField>(base.GetChildAt(12));
			this.m_bufferEffectText = FairyILRObject.Cast<GTextField>(base.GetChildAt(15));
			this.m_bufferDescText = FairyILRObject.Cast<GTextField>(base.GetChildAt(16));
		}

		public UI_TalentTips2View()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TalentTips2View._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
