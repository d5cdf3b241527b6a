/*
 * Registers the C# classes that FairyGUI should create for five items of the HangRewordPopup
 * package, so objects built from those items come back as these types. BindAll must run before any
 * of those items is created.
 */
using FairyGUI;

namespace game.ui.HangRewordPopup
{
    public class HangRewordPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://fwyf9ik4snapa", () => { return new UI_HangRewordPopupView(); });
            UIObjectFactory.SetPackageItemExtension("ui://fwyf9ik4snapf", () => { return new UI_SettingComboBox_popup(); });
            UIObjectFactory.SetPackageItemExtension("ui://fwyf9ik4snapi", () => { return new UI_SettingItem(); });
            // Two entries use each view's own URL constant, so the registration key and the class
            // constant stay the same string; the other three use literal URLs.
            UIObjectFactory.SetPackageItemExtension(UI_HangRewordPopupHelp1View.URL, () => { return new UI_HangRewordPopupHelp1View(); });
            UIObjectFactory.SetPackageItemExtension(UI_HangRewordPopupHelp2View.URL, () => { return new UI_HangRewordPopupHelp2View(); });
        }
    }
}
