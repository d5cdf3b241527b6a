/*
 * Registers a factory that builds UI_WebContainerView for items matching its URL, so the cast in
 * CreateInstance succeeds.
 */
using FairyGUI;

namespace game.ui.WebContainer
{
    public class WebContainerBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_WebContainerView.URL, () => {
                return new UI_WebContainerView();
            });
        }
    }
}
