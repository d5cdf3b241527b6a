/*
 * Registers the three TextPopup classes with UIObjectFactory under each class's URL constant, so
 * package loads create these subclasses instead of plain components; call BindAll before creating
 * any of them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TextPopup
{
    public class TextPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_TextPopupItem.URL, () => { return FairyILRObject.Collect(new UI_TextPopupItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_TextPopupView.URL, () => { return FairyILRObject.Collect(new UI_TextPopupView()); });
            UIObjectFactory.SetPackageItemExtension(UI_ItemPoint.URL, () => { return FairyILRObject.Collect(new UI_ItemPoint()); });
        }
    }
}
