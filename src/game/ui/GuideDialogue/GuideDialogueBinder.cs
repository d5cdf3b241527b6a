/*
 * Registers UI_GuideDialogueView as the class FairyGUI creates for one package item, which is
 * identified here by a literal URL.
 */
using FairyGUI;

namespace game.ui.GuideDialogue
{
    public class GuideDialogueBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://389d6rxkl81q0", () => { return FairyILRObject.Collect(new UI_GuideDialogueView()); });
        }
    }
}
