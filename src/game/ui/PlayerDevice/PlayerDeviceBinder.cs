/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.PlayerDevice
{
    /// <summary>
    /// Registers the feature menu view and its list item type.
    /// </summary>
    public class PlayerDeviceBinder
    {
        /// <summary>
        /// FunItem is registered so that list items built from its URL become UI_FunItem instances.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_PlayerDeviceView.URL, () => FairyILRObject.Collect(new UI_PlayerDeviceView()));
            UIObjectFactory.SetPackageItemExtension(UI_FunItem.URL, () => FairyILRObject.Collect(new UI_FunItem()));
        }
    }
}
