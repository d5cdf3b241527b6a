/*
 * Registers UI_WingParticularsView as the class that FairyGUI builds for the WingParticularsView
 * item URL.
 */
using FairyGUI;

namespace game.ui.WingParticulars
{
    public class WingParticularsBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_WingParticularsView.URL, () => {
                return new UI_WingParticularsView();
            });
        }
    }
}
