/*
 * Registers the two checkpoint-info popup classes with FairyGUI's object factory, so that objects
 * built from those package URLs are created as these subclasses.
 */
using FairyGUI;

namespace game.ui.CheckpointInfoPopup
{
    public class CheckpointInfoPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_CheckpointInfoPopupView.URL, () => { return new UI_CheckpointInfoPopupView(); });
            UIObjectFactory.SetPackageItemExtension(UI_CheckpointInfoItem.URL, () => { return new UI_CheckpointInfoItem(); });
        }
    }
}
