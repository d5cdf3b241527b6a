/*
 * Maps the lose popup's package URL to a UI_LosePopupView factory; it must run before that view is
 * created.
 */
namespace game.ui.LosePopup
{
	public class LosePopupBinder
	{
		public static void BindAll()
		{
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LosePopupView.URL, () =>
            {
                return new UI_LosePopupView();
            });
        }
	}
}
