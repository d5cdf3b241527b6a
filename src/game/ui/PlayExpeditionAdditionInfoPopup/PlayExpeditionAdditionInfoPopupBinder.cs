/*
 * Registers constructors for the detail attribute block, the popup view and the attribute text
 * item by URL, so creating them yields these typed classes; run it before their CreateInstance
 * casts.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.PlayExpeditionAdditionInfoPopup
{
    public class PlayExpeditionAdditionInfoPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_DetailAttr.URL, () => { return new UI_DetailAttr(); });
            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionAdditionInfoPopupView.URL, () => { return new UI_PlayExpeditionAdditionInfoPopupView(); });
            UIObjectFactory.SetPackageItemExtension(UI_AttrTextItem.URL, () => { return new UI_AttrTextItem(); });
        }
    }
}
