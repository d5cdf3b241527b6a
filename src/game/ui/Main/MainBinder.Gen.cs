/*
 * Registers factories for three Main package components so that FairyGUI builds the typed classes,
 * including when they appear as children of other components.
 */
namespace game.ui.Main
{
	public class MainBinder
	{
		public static void BindAll()
		{
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_upView.URL, () =>
            {
                return new UI_upView();
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_downView.URL, () =>
            {
                return new UI_downView();
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MainView.URL, () =>
            {
                return new UI_MainView();
            });
        }
	}
}
