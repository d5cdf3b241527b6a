/*
 * Registers UI_VideoView as the class that FairyGUI creates for the VideoView item, so
 * CreateInstance can cast its result.
 */
using FairyGUI;

namespace game.ui.Video
{
    public class VideoBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_VideoView.URL, () => {
                return new UI_VideoView();
            });
        }
    }
}
