/*
 * Registers the three Ectype subclasses against their package URLs so FairyGUI builds them,
 * including a UI_CustomsItem nested inside UI_ResourceCustomsView. Registration only stores a
 * creator for each URL, so the order of these calls does not matter. All of it must happen before
 * any of these items is created.
 */
using FairyGUI;

namespace game.ui.Ectype
{
    public class EctypeBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_ResourceCustomsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_ResourceCustomsView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_CustomsItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CustomsItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_ResourceTypeBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_ResourceTypeBtn());
            });
        }
    }
}
