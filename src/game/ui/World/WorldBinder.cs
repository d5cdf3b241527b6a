/*
 * Registers the World view and two chat component classes with FairyGUI's factory so their package
 * items are built as those subclasses; it must run before the World package creates any of them.
 */
using FairyGUI;

namespace game.ui.World
{
	public class WorldBinder
	{
		public static void BindAll()
		{
            UIObjectFactory.SetPackageItemExtension(UI_WorldView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_WorldView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://yqgrwex9wh773c", () =>
            {
                return FairyILRObject.Collect(new UI_LittleChatItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://yqgrwex9wh773d", () =>
            {
                return FairyILRObject.Collect(new UI_MessageLittleBox());
            });
        }
    }
}
