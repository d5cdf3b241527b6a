/*
 * Registers the three HeroSelectPopup classes with FairyGUI's factory; the UI_PopupFrame entry is
 * what lets the view's window child be created as that subclass.
 */
using FairyGUI;

namespace game.ui.HeroSelectPopup
{
    public class HeroSelectPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HeroSelectPopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroSelectPopupView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PopupFrame.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PopupFrame());
            });
            UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () =>
            {
                return FairyILRObject.Collect(new UI_Item());
            });
        }
    }
}
