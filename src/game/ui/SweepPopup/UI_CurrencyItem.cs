/*
 * Wraps a SweepPopup component that pairs a loader with a count text. CreateInstance asks
 * UIPackage for the item, FairyGUI calls ConstructFromXML once the children exist, and that
 * override caches the two children by position. Each method first checks its static delegate and,
 * when one is set, runs it instead of its own body.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.SweepPopup
{
	public class UI_CurrencyItem : GComponent
	{
		public GLoader m_iron;

		public GTextField m_count;

		public const string URL = "ui://aoa2hcvplpc16";

		private static global::XLua.__XLua_Gen_Delegate981 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_CurrencyItem CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate981 _hotfix0_ = UI_CurrencyItem.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_CurrencyItem>(UIPackage.CreateObject("SweepPopup", "CurrencyItem"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_CurrencyItem.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Child indexes follow the component's child order, so reordering children in the
			// editor changes which object each field gets.
			this.m_iron = FairyILRObject.Cast<GLoader>(GetChildAt(0));
			this.m_count = FairyILRObject.Cast<GTextField>(GetChildAt(1));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_CurrencyItem()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_CurrencyItem._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
