/*
 * Wraps the Talent button that carries a lock state. CreateInstance builds it from the Talent
 * package; FairyGUI then calls ConstructFromXML, which runs the GButton setup before caching the
 * lock controller and lock image. Each method defers to its static delegate when one is set.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_BtnTalentPoint : GButton
	{
		public Controller m_lock;

		public GImage m_lockImg;

		public const string URL = "ui://idcjf772x7aqb";

		private static global::XLua.__XLua_Gen_Delegate974 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_BtnTalentPoint CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate974 _hotfix0_ = UI_BtnTalentPoint.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_BtnTalentPoint>(UIPackage.CreateObject("Talent", "BtnTalentPoint"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_BtnTalentPoint.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Uses the component's second controller and fourth child; these positions differ from
			// UI_BtnTalentPointBig, whose lock image is child 4.
			this.m_lock = FairyILRObject.Cast<Controller>(GetControllerAt(1));
			this.m_lockImg = FairyILRObject.Cast<GImage>(GetChildAt(3));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_BtnTalentPoint()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_BtnTalentPoint._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
