/*
 * Registers factories for the compare entry and the compare view, so objects created from either
 * URL are built as their typed classes.
 */
using FairyGUI;

namespace game.ui.WingCompare
{
    public class WingCompareBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_WingCompareItem.URL, () => {
                return new UI_WingCompareItem();
            });
            UIObjectFactory.SetPackageItemExtension(UI_WingCompareView.URL, () => {
                return new UI_WingCompareView();
            });
        }
    }
}
