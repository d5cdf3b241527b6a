/*
 * Registers creators for the two FightEmpty items, so EmptyComponent and FightEmpty come out of
 * the package as their typed wrappers.
 */
namespace game.ui.FightEmpty
{
    using FairyGUI;
    using XLua;

    public class FightEmptyBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EmptyComponent.URL, () => FairyILRObject.Collect(new UI_EmptyComponent()));
            UIObjectFactory.SetPackageItemExtension(UI_FightEmpty.URL, () => FairyILRObject.Collect(new UI_FightEmpty()));
        }
    }
}
