/*
 * Registers creator callbacks with FairyGUI's UIObjectFactory so that four EquipBag package items
 * are built as their generated subclasses. BindAll must run before any of these items is created;
 * otherwise the package yields plain components whose bound fields stay unset.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipBag
{
    public class EquipBagBinder
    {
        public static void BindAll()
        {
            // Two keys are literal URLs and two come from each class's URL constant; every key
            // must match the package item's URL exactly.
            UIObjectFactory.SetPackageItemExtension("ui://w2el3inoe7dt0", () =>
            {
                return FairyILRObject.Collect(new UI_EquipBagView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://w2el3inoe7dt8", () =>
            {
                return FairyILRObject.Collect(new UI_BagEquipItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_AttrItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_AttrItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_AddBagGridView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_AddBagGridView());
            });
        }
    }
}
