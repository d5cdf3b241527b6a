/*
 * Registers the three Guild classes with FairyGUI, so creating any of these package items gives
 * the matching UI_ type and runs its field binding; it must run before any Guild item is built,
 * and the order of the three calls does not matter.
 */
using FairyGUI;

namespace game.ui.Guild
{
    public class GuildBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Member.URL, () => { return FairyILRObject.Collect(new UI_Member()); });
            UIObjectFactory.SetPackageItemExtension(UI_GuildView.URL, () => { return FairyILRObject.Collect(new UI_GuildView()); });
            UIObjectFactory.SetPackageItemExtension(UI_GuildItem.URL, () => { return FairyILRObject.Collect(new UI_GuildItem()); });
        }
    }
}
