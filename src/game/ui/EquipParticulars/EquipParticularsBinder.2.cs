/*
 * Registers UI_EquipParticularsView as the class FairyGUI creates for that item's URL; BindAll
 * must run before the view is created.
 */
using FairyGUI;

namespace game.ui.EquipParticulars
{
    public class EquipParticularsBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EquipParticularsView.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipParticulars.UI_EquipParticularsView());
            });
        }
    }
}
