/*
 * Registers factories for both WinPopup classes, so the popup view and each Item created from the
 * package get their typed classes.
 */
using FairyGUI;

namespace game.ui.WinPopup
{
    public class WinPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_WinPopupView.URL, () => {
                return new UI_WinPopupView();
            });
            UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () => {
                return new UI_Item();
            });
        }
    }
}
