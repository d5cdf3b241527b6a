/*
 * Registers creators for the three JourneyBattle components by URL so FairyGUI builds their UI_
 * subclasses. It must run before any of them is created, including the UI_SpeedBtn and UI_Content
 * children nested in UI_JourneyBattleView.
 */
using FairyGUI;

namespace game.ui.JourneyBattle
{
	public class JourneyBattleBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_SpeedBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_SpeedBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_JourneyBattleView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_JourneyBattleView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_Content.URL, () =>
			{
				return FairyILRObject.Collect(new UI_Content());
			});
		}
	}
}
