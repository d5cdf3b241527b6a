/*
 * Maps three SweepPopup URLs to their view classes so FairyGUI instantiates UI_SweepPopupView,
 * UI_CurrencyItem and UI_RewardItem for them. Items built from those URLs before BindAll runs keep
 * the plain base type.
 */
using FairyGUI;
using UnityEngine;

namespace game.ui.SweepPopup
{
	public class SweepPopupBinder
	{
		private static global::XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
		/// <summary>
		/// If the static delegate is set, it runs instead and none of the three mappings below are
		/// made here.
		/// </summary>
		public static void BindAll()
		{
			global::XLua.__XLua_Gen_Delegate52 _hotfix0_ = SweepPopupBinder.__Hotfix0_BindAll;
			if (_hotfix0_ != null)
			{
				_hotfix0_();
				return;
			}
			UIObjectFactory.SetPackageItemExtension("ui://aoa2hcvplpc10", () => {
				return FairyILRObject.Collect(new UI_SweepPopupView());
			});
			UIObjectFactory.SetPackageItemExtension("ui://aoa2hcvplpc16", () => {
				return FairyILRObject.Collect(new UI_CurrencyItem());
			});
			UIObjectFactory.SetPackageItemExtension("ui://aoa2hcvplpc17", () => {
				return FairyILRObject.Collect(new UI_RewardItem());
			});
		}
		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public SweepPopupBinder()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = SweepPopupBinder._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor == null)
			{
				return;
			}
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}
