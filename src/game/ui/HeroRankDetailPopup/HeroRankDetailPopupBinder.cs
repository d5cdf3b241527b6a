/*
 * Registers the two HeroRankDetailPopup component classes with FairyGUI's object factory, so
 * package items at their URLs are created as these subclasses.
 */
using FairyGUI;

namespace game.ui.HeroRankDetailPopup
{
    public class HeroRankDetailPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HeroRankDetailPopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroRankDetailPopupView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PropertyContainer.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PropertyContainer());
            });
        }
    }
}
