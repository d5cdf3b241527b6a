/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.Popup
{
    /// <summary>
    /// Registers the Popup package's custom types with the object factory.
    /// </summary>
    public class PopupBinder
    {
        /// <summary>
        /// Must run before any PopupView is created. Until then the factory builds a plain
        /// GComponent.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_PopupView.URL, () => FairyILRObject.Collect(new UI_PopupView()));
        }
    }
}
