/*
 * Registers the three Ip package classes with FairyGUI's factory, each keyed by its URL constant.
 * It must run before those items are created for the subclasses to be used.
 */
namespace game.ui.Ip
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class IpBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_IpLoginView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_IpLoginView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_ipItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ipItem());
			});
			UIObjectFactory.SetPackageItemExtension(UI_userItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_userItem());
			});
		}
	}
}
