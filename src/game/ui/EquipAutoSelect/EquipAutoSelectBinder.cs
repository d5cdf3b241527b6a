/*
 * Registers the auto-select view and the two button types it nests, UI_ConditionBtn and UI_Btn01.
 * This must run before the view is created; otherwise the factory builds the base types for those
 * children.
 */
using FairyGUI;

namespace game.ui.EquipAutoSelect
{
    public class EquipAutoSelectBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EquipAutoSelectView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_EquipAutoSelectView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_ConditionBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_ConditionBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_Btn01.URL, () =>
            {
                return FairyILRObject.Collect(new UI_Btn01());
            });
        }
    }
}
