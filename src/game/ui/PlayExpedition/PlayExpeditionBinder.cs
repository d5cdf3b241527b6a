/*
 * Registers constructors for the expedition view, its help view and the difficulty item, keyed by
 * URL, so FairyGUI creates those typed classes; call it before any of their CreateInstance casts.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.PlayExpedition
{
    public class PlayExpeditionBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionView.URL, () => { return new UI_PlayExpeditionView(); });
            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionHelpView.URL, () => { return new UI_PlayExpeditionHelpView(); });
            UIObjectFactory.SetPackageItemExtension(UI_DifficultyItem.URL, () => { return new UI_DifficultyItem(); });
        }
    }
}
