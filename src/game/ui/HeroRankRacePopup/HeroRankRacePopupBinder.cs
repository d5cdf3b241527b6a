/*
 * Registers UI_HeroRankRacePopupView with FairyGUI's factory so package items at its URL are
 * created as that subclass.
 */
using FairyGUI;

namespace game.ui.HeroRankRacePopup
{
    public class HeroRankRacePopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HeroRankRacePopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroRankRacePopupView());
            });
        }
    }
}
