/*
 * Registers factory delegates so FairyGUI builds UI_MainTaskView and UI_MainTaskIconView for their
 * package URLs; BindAll must run before either item is created.
 */
using FairyGUI;

namespace game.ui.MainTask
{
    public class MainTaskBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_MainTaskView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MainTaskView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MainTaskIconView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MainTaskIconView());
			});
		}
	}
}
