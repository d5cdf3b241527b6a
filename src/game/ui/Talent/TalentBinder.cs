/*
 * Maps seven Talent package URLs to their classes so FairyGUI builds the talent view, its two
 * button kinds, the connector pieces, the tree, the tips view and the item rows as those
 * subclasses. Once registered, nested children of UI_Talent are created as UI_LineWay and the
 * point button classes, so that tree's typed fields receive objects of those classes.
 */
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class TalentBinder
	{
		private static global::XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
		/// <summary>
		/// The seven mappings use distinct URLs, so their order does not matter; an installed
		/// delegate replaces all seven calls.
		/// </summary>
		public static void BindAll()
		{
			global::XLua.__XLua_Gen_Delegate52 _hotfix0_ = TalentBinder.__Hotfix0_BindAll;
			if (_hotfix0_ != null)
			{
				_hotfix0_();
				return;
			}
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772x7aq0", () => {
				return FairyILRObject.Collect(new UI_TalentView());
			});
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772x7aqb", () => {
				return FairyILRObject.Collect(new UI_BtnTalentPoint());
			});
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772x7aqe", () => {
				return FairyILRObject.Collect(new UI_BtnTalentPointBig());
			});
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772x7aqg", () => {
				return FairyILRObject.Collect(new UI_Talent());
			});
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772x7aqh", () => {
				return FairyILRObject.Collect(new UI_TalentTipsView());
			});
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772x7aqi", () => {
				return FairyILRObject.Collect(new UI_TalentItem());
			});
			UIObjectFactory.SetPackageItemExtension("ui://idcjf772xa58u", () => {
				return FairyILRObject.Collect(new UI_LineWay());
			});
		}
		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public TalentBinder()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = TalentBinder._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor == null)
			{
				return;
			}
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}
