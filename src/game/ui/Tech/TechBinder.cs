/*
 * Registers three Tech package item URLs with UIObjectFactory, so FairyGUI builds each of those
 * items as its own GComponent subclass; BindAll must run before any of them is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tech
{
    public class TechBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://cncj0my3hiwn1j", () => { return FairyILRObject.Collect(new UI_techItem()); });
            UIObjectFactory.SetPackageItemExtension("ui://cncj0my3shwc0", () => { return FairyILRObject.Collect(new UI_TechView()); });
            UIObjectFactory.SetPackageItemExtension("ui://cncj0my3shwc1a", () => { return FairyILRObject.Collect(new UI_TechResetView()); });
        }
    }
}
