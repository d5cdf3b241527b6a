/*
 * Registers the escort goods view URL with the FairyGUI factory, so creating that item yields
 * UI_EscortGoodsView.
 */
namespace game.ui.EscortGoods
{
    using FairyGUI;
    using XLua;

    public class EscortGoodsBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EscortGoodsView.URL, () => FairyILRObject.Collect(new UI_EscortGoodsView()));
        }
    }
}
