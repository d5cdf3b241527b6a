/*
 * Wraps a Talent attribute row with an icon, a name and current, next and added values, plus an
 * unlock controller. CreateInstance builds it from the Talent package and ConstructFromXML caches
 * these members after the base builds the children; each method hands off to its static delegate
 * when that delegate is set.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_TalentItem : GComponent
	{
		public Controller m_isUnlock;

		public GLoader m_attrIcon;

		public GTextField m_attrName;

		public GTextField m_currentAttr;

		public GTextField m_nextAttr;

		public GTextField m_attrAddValue;

		public const string URL = "ui://idcjf772x7aqi";

		private static global::XLua.__XLua_Gen_Delegate978 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_TalentItem CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate978 _hotfix0_ = UI_TalentItem.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_TalentItem>(UIPackage.CreateObject("Talent", "TalentItem"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_TalentItem.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_isUnlock = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Children 1 and 4 are skipped: the name is child 2, current value 3, next value 5 and
			// added value 6, so inserting a child before index 6 moves these.
			this.m_attrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
			this.m_attrName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			this.m_currentAttr = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			this.m_nextAttr = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			this.m_attrAddValue = FairyILRObject.Cast<GTextField>(GetChildAt(6));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_TalentItem()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TalentItem._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
