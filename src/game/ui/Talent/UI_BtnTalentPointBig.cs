/*
 * Wraps the larger Talent point button, with the same lock controller and lock image fields as
 * UI_BtnTalentPoint but its own URL and layout. ConstructFromXML lets GButton build the children,
 * then caches the two by index; a static delegate, when set, runs in place of each method body.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_BtnTalentPointBig : GButton
	{
		public Controller m_lock;

		public GImage m_lockImg;

		public const string URL = "ui://idcjf772x7aqe";

		private static global::XLua.__XLua_Gen_Delegate975 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_BtnTalentPointBig CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate975 _hotfix0_ = UI_BtnTalentPointBig.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_BtnTalentPointBig>(UIPackage.CreateObject("Talent", "BtnTalentPointBig"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_BtnTalentPointBig.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_lock = FairyILRObject.Cast<Controller>(GetControllerAt(1));
			// The lock image sits at child 4 here, one later than in the small button, so the
			// index is not interchangeable with UI_BtnTalentPoint's.
			this.m_lockImg = FairyILRObject.Cast<GImage>(GetChildAt(4));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_BtnTalentPointBig()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_BtnTalentPointBig._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
