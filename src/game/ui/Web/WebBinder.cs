/*
 * Maps UI_WebView's URL to a factory, so WebView items are created as UI_WebView instances.
 */
using FairyGUI;

namespace game.ui.Web
{
    public class WebBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_WebView.URL, () => {
                return new UI_WebView();
            });
        }
    }
}
