/*
 * Registers a factory so that FairyGUI builds a UI_LoadingView whenever it creates the package
 * item at that view's URL.
 */
namespace game.ui.Loading
{
	public class LoadingBinder
	{
		public static void BindAll()
		{
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LoadingView.URL, () =>
            {
                return new UI_LoadingView();
            });
        }
	}
}
