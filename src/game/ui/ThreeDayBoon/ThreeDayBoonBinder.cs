/*
 * Registers UI_ThreeDayBoonView under its URL so FairyGUI builds that view as this subclass;
 * BindAll must run before the view is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.ThreeDayBoon
{
    public class ThreeDayBoonBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_ThreeDayBoonView.URL, () => { return FairyILRObject.Collect(new UI_ThreeDayBoonView()); });
        }
    }
}
