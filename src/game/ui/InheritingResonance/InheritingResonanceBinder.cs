/*
 * Registers five InheritingResonance component classes with FairyGUI's object factory. Creating
 * any of these package items then builds the matching subclass, wrapped by FairyILRObject.Collect.
 * Four items are keyed by literal URLs and the last by its class constant.
 */
namespace game.ui.InheritingResonance
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class InheritingResonanceBinder
	{
		/// <summary>
		/// Run this before these items are created, because the factory looks up registrations when
		/// an object is built.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://vwz41relav8p0", () =>
			{
				return FairyILRObject.Collect(new UI_InheritingResonanceView());
			});
			UIObjectFactory.SetPackageItemExtension("ui://vwz41relav8p2", () =>
			{
				return FairyILRObject.Collect(new UI_PreHeroItem());
			});
			UIObjectFactory.SetPackageItemExtension("ui://vwz41relnxtq75c", () =>
			{
				return FairyILRObject.Collect(new UI_PrepareWarView());
			});
			UIObjectFactory.SetPackageItemExtension("ui://vwz41relnxtq75e", () =>
			{
				return FairyILRObject.Collect(new UI_PrepareWarTipsView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_HeroResonanceLockTipsView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_HeroResonanceLockTipsView());
			});
		}
	}
}
