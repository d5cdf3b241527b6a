/*
 * Registers the Hang package's view, setting row and combo popup classes with FairyGUI, so items
 * created from these URLs get the custom types and their field binding; call it before building
 * any Hang item.
 */
using FairyGUI;

namespace game.ui.Hang
{
    public class HangBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HangView.URL, () => { return FairyILRObject.Collect(new UI_HangView()); });
            UIObjectFactory.SetPackageItemExtension(UI_SettingItem.URL, () => { return FairyILRObject.Collect(new UI_SettingItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_SettingComboBox_popup.URL, () => { return FairyILRObject.Collect(new UI_SettingComboBox_popup()); });
        }
    }
}
