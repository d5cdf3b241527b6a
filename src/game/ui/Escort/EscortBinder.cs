/*
 * Registers a creator for the Escort map URL, so that package loads produce UI_NewMap with its
 * fields bound.
 */
namespace game.ui.Escort
{
    using FairyGUI;
    using XLua;

    public class EscortBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_NewMap.URL, () => FairyILRObject.Collect(new UI_NewMap()));
        }
    }
}
