/*
 * Wraps the SweepPopup root view: a reward list and stop and finish buttons. The view is made
 * through UIPackage.CreateObject, then ConstructFromXML caches those three children by index after
 * the base builds them. A set static delegate replaces the matching method body, including the
 * constructor's extra step.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.SweepPopup
{
	public class UI_SweepPopupView : GComponent
	{
		public GList m_rewardList;

		public GButton m_stopBtn;

		public GButton m_finishBtn;

		public const string URL = "ui://aoa2hcvplpc10";

		private static global::XLua.__XLua_Gen_Delegate983 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_SweepPopupView CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate983 _hotfix0_ = UI_SweepPopupView.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_SweepPopupView>(UIPackage.CreateObject("SweepPopup", "SweepPopupView"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_SweepPopupView.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Indexes 5 to 7 are used and children 0 to 4 are left unbound; base.ConstructFromXML
			// must run first because it is what creates the children GetChildAt reads.
			this.m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(5));
			this.m_stopBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
			this.m_finishBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_SweepPopupView()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_SweepPopupView._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
