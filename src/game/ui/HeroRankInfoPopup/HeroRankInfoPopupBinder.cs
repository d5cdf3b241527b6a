/*
 * Registers UI_HeroRankInfoPopupView with FairyGUI's factory so package items at its URL are
 * created as that subclass.
 */
using FairyGUI;

namespace game.ui.HeroRankInfoPopup
{
    public class HeroRankInfoPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HeroRankInfoPopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroRankInfoPopupView());
            });
        }
    }
}
