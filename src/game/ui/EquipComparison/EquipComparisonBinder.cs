/*
 * Registers creators for the comparison view and its equipment item under their URL constants.
 * BindAll must run before either item is instantiated so that FairyGUI returns these subclasses.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipComparison
{
    public class EquipComparisonBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EquipComparisonView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_EquipComparisonView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_EquipItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_EquipItem());
            });
        }
    }
}
