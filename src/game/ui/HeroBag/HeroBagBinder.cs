/*
 * Registers the HeroBag view and item URLs so the factory builds these two UI_ classes; this must
 * happen before either one is created.
 */
using FairyGUI;
namespace game.ui.HeroBag
{
    public class HeroBagBinder
    {
		public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://il9drukcx7aq1", () => FairyILRObject.Collect(new UI_HeroBagView()));
            UIObjectFactory.SetPackageItemExtension("ui://il9drukcx7aq3", () => FairyILRObject.Collect(new UI_HeroBagItem()));
        }
    }
}
