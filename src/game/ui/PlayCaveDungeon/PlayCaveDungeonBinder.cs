/*
 * Maps three package item URLs to constructors in FairyGUI's UIObjectFactory, so creating those
 * items yields the typed subclasses; it must run before their CreateInstance casts, which fail on
 * a default object.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.PlayCaveDungeon
{
    public class PlayCaveDungeonBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_PlayCaveDungeonView.URL, () => { return new UI_PlayCaveDungeonView(); });
            UIObjectFactory.SetPackageItemExtension(UI_MapItem.URL, () => { return new UI_MapItem(); });
            UIObjectFactory.SetPackageItemExtension(UI_MonsterAvatar.URL, () => { return new UI_MonsterAvatar(); });
        }
    }
}
