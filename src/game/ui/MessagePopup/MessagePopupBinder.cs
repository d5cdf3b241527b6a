/*
 * Registers factory delegates so FairyGUI builds UI_ScreenTimeTIpsView and UI_MessagePopupView for
 * their package URLs; BindAll must run before either is created.
 */
using FairyGUI;

namespace game.ui.MessagePopup
{
    public class MessagePopupBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_ScreenTimeTIpsView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ScreenTimeTIpsView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MessagePopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MessagePopupView());
			});
		}
	}
}
