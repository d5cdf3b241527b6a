/*
 * Registers two FairyGUI package item URLs so that creating those items builds UI_HeroIntimacyView
 * and UI_IntimacyItem instances, each passed through FairyILRObject.Collect.
 */
namespace game.ui.HeroIntimacy
{
    public class HeroIntimacyBinder
    {
        public static void BindAll()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://w6fk92f0t3fr0", () => { return FairyILRObject.Collect(new UI_HeroIntimacyView()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://w6fk92f0t3frb", () => { return FairyILRObject.Collect(new UI_IntimacyItem()); });
        }
    }
}
