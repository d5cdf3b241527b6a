/*
 * Wraps the Talent tips dialog: an unlock controller, an attribute list and confirm and close
 * buttons. After FairyGUI builds its children, ConstructFromXML stores them by index; the dialog
 * can also be made directly with CreateInstance. A static delegate, when set, replaces the
 * matching method's body.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_TalentTipsView : GComponent
	{
		public Controller m_isUnlock;

		public GList m_attrList;

		public GButton m_confirmBtn;

		public GButton m_closeBtn;

		public const string URL = "ui://idcjf772x7aqh";

		private static global::XLua.__XLua_Gen_Delegate979 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_TalentTipsView CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate979 _hotfix0_ = UI_TalentTipsView.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_TalentTipsView>(UIPackage.CreateObject("Talent", "TalentTipsView"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_TalentTipsView.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_isUnlock = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Children 0 to 2 stay unbound; the list and the two buttons are the contiguous
			// children 3, 4 and 5.
			this.m_attrList = FairyILRObject.Cast<GList>(GetChildAt(3));
			this.m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
			this.m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_TalentTipsView()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TalentTipsView._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		/// <summary>
		/// Calls GComponent.ConstructFromXML without going through this override's delegate check.
		/// </summary>
		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
