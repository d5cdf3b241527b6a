/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.PlayerBag
{
    /// <summary>
    /// Registers the PlayerBag component types with the factory.
    /// </summary>
    public class PlayerBagBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_ItemBagView.URL, () => FairyILRObject.Collect(new UI_ItemBagView()));
            // This entry uses a URL literal, not a URL constant. If the component's URL changes,
            // this string must be updated by hand.
            UIObjectFactory.SetPackageItemExtension("ui://wh8aofs5pw5z2", () => FairyILRObject.Collect(new UI_ItemInfoPopupView()));
            UIObjectFactory.SetPackageItemExtension(UI_BagItemIcon.URL, () => FairyILRObject.Collect(new UI_BagItemIcon()));
        }
    }
}
