/*
 * Registers a creator for each component of the Journey package, keyed by its URL, so FairyGUI
 * builds the matching UI_ subclass instead of a plain GComponent or GButton. UIObjectFactory uses
 * these creators whenever an object with a registered URL is created, whether through
 * CreateInstance or as a nested child while a parent is being built. BindAll must therefore run
 * before any Journey component is created.
 */
using FairyGUI;

namespace game.ui.Journey
{
	public class JourneyBinder
	{
		/// <summary>
		/// Each registration only stores a lambda, so nothing is built here, and a new instance is
		/// made each time FairyGUI asks for that URL. A component created before this method runs
		/// comes out as its base type, and the later FairyILRObject.Cast to a UI_ type in a
		/// parent's ConstructFromXML receives that base-type object.
		/// </summary>
		public static void BindAll()
		{
			// The key is the URL constant declared on each class, so a creator applies only to the
			// package item whose published id equals that string.
			UIObjectFactory.SetPackageItemExtension(UI_Level.URL, () =>
			{
				// The new object is passed through FairyILRObject.Collect, and whatever that
				// returns is what the factory hands back; every creator here follows this same
				// form.
				return FairyILRObject.Collect(new UI_Level());
			});
			UIObjectFactory.SetPackageItemExtension(UI_LevelBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_LevelBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_OccupyHeroItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_OccupyHeroItem());
			});
			UIObjectFactory.SetPackageItemExtension(UI_JourneyView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_JourneyView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_InfoText.URL, () =>
			{
				return FairyILRObject.Collect(new UI_InfoText());
			});
			UIObjectFactory.SetPackageItemExtension(UI_ExpandableMessageBox.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ExpandableMessageBox());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MiniGameTriggerView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MiniGameTriggerView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_EctypeBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EctypeBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_HangBoxBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_HangBoxBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_ChallengBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ChallengBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapRightArrowBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapRightArrowBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapAwardPopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapAwardPopupView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapAward1.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapAward1());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapAward3.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapAward3());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapDetailBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapDetailBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapDetailView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapDetailView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapPassInfo.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapPassInfo());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapOccupyInfo.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapOccupyInfo());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapAttributionRecordView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapAttributionRecordView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_AttributionRecordItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_AttributionRecordItem());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapAbandonView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapAbandonView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_OccupyQueryView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_OccupyQueryView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_powerItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_powerItem());
			});
			UIObjectFactory.SetPackageItemExtension(UI_GoPowerBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_GoPowerBtn());
			});
			UIObjectFactory.SetPackageItemExtension(UI_Road.URL, () =>
			{
				return FairyILRObject.Collect(new UI_Road());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapAward2.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapAward2());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MapLeftArrowBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapLeftArrowBtn());
			});
			// The order of registrations does not matter, as long as all of them finish before the
			// first Journey component is created.
			UIObjectFactory.SetPackageItemExtension(UI_ChallengeAwardBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ChallengeAwardBtn());
			});
		}
	}
}
