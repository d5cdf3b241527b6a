/*
 * Wraps a SweepPopup component holding a title and two lists, created through UIPackage and bound
 * by position in ConstructFromXML. Each method runs its static replacement delegate instead of its
 * body when that delegate is set.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.SweepPopup
{
	public class UI_RewardItem : GComponent
	{
		public GTextField m_title;

		public GList m_currencies;

		public GList m_items;

		public const string URL = "ui://aoa2hcvplpc17";

		private static global::XLua.__XLua_Gen_Delegate982 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_RewardItem CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate982 _hotfix0_ = UI_RewardItem.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_RewardItem>(UIPackage.CreateObject("SweepPopup", "RewardItem"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_RewardItem.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Children 0 and 1 get no field; binding starts at index 2, so adding children before
			// the title shifts all three.
			this.m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			this.m_currencies = FairyILRObject.Cast<GList>(GetChildAt(3));
			this.m_items = FairyILRObject.Cast<GList>(GetChildAt(4));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_RewardItem()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_RewardItem._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		/// <summary>
		/// Calls GComponent.ConstructFromXML directly, skipping this override and its delegate
		/// check.
		/// </summary>
		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
