/*
 * Registers UI_DebugView as the class FairyGUI builds for the debug view's package item, so every
 * created instance is that subclass.
 */
using FairyGUI;

namespace game.ui.Debug
{
    public class DebugBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_DebugView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_DebugView());
            });
        }
    }
}
