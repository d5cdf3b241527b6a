/*
 * Registers a creator for each of the six HeroFoster package items, so FairyGUI builds these
 * subclasses instead of plain components when it instantiates the matching URL. BindAll has to run
 * before any of these items is created, including items nested inside other components. Otherwise
 * their ConstructFromXML overrides never run.
 */
using UnityEngine;
using FairyGUI;
using game.ui.HeroFoster;

namespace game.ui.HeroFoster
{
    /// <summary>
    /// Bind data and display object.
    /// </summary>
    public class HeroFosterBinder
    {
        /// <summary>
        /// Bind all generated classes automatically.
        /// </summary>
        public static void BindAll()
        {
            // Each lambda makes a fresh instance per creation and passes it through
            // FairyILRObject.Collect. The key is the class's URL constant, so changing that
            // constant breaks the link between package item and class.
            UIObjectFactory.SetPackageItemExtension(UI_HeroFosterView.URL, () => { return FairyILRObject.Collect(new UI_HeroFosterView()); });
            UIObjectFactory.SetPackageItemExtension(UI_heroLvUpItem.URL, () => { return FairyILRObject.Collect(new UI_heroLvUpItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_HeroStarUp.URL, () => { return FairyILRObject.Collect(new UI_HeroStarUp()); });
            UIObjectFactory.SetPackageItemExtension(UI_HeroStarUpItem.URL, () => { return FairyILRObject.Collect(new UI_HeroStarUpItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_Awaken.URL, () => { return FairyILRObject.Collect(new UI_Awaken()); });
            UIObjectFactory.SetPackageItemExtension(UI_AwakenExpendItem.URL, () => { return FairyILRObject.Collect(new UI_AwakenExpendItem()); });
        }
    }
}
