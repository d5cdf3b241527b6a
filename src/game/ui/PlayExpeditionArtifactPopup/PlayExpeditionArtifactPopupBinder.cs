/*
 * Registers the artifact popup view's constructor under its URL, so CreateInstance can cast the
 * created object to it.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.PlayExpeditionArtifactPopup
{
    public class PlayExpeditionArtifactPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionArtifactPopupView.URL, () => { return new UI_PlayExpeditionArtifactPopupView(); });
        }
    }
}
