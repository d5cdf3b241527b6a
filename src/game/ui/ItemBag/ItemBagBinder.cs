/*
 * Registers seven ItemBag component classes with FairyGUI's object factory, each keyed by its own
 * URL constant. Creating those package items then yields the typed subclasses wrapped by
 * FairyILRObject.Collect.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class ItemBagBinder
	{
		/// <summary>
		/// Run this before any ItemBag item is created, since the factory is consulted at creation
		/// time and earlier objects keep their plain type.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_HeroRandomBoxView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_HeroRandomBoxView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_HeroSelectView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_HeroSelectView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_ItemBagView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ItemBagView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_ItemInfoPopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ItemInfoPopupView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_BagItemIcon.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BagItemIcon());
			});
			UIObjectFactory.SetPackageItemExtension(UI_ItemSelectView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ItemSelectView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_SelectItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_SelectItem());
			});
		}
	}
}
