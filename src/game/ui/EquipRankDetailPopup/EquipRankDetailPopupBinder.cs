/*
 * Registers UI_EquipRankDetailPopupView as the creator for its package URL, so the popup is built
 * as that class once BindAll has run.
 */
using FairyGUI;

namespace game.ui.EquipRankDetailPopup
{
    public class EquipRankDetailPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EquipRankDetailPopupView.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipRankDetailPopup.UI_EquipRankDetailPopupView());
            });
        }
    }
}
