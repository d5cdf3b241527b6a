/*
 * Registers a factory for each GM package item so that FairyGUI builds these game classes, wrapped
 * by FairyILRObject.Collect, instead of its base types. BindAll must run before any of these items
 * is created, including as a child of another component. Items built earlier keep the plain
 * FairyGUI type.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.GM
{
    public class GMBinder
    {
        public static void BindAll()
        {
            // Some items are keyed by a literal URL and others by their class's URL constant, but
            // each key must equal the item's URL in the package or its factory is never used.
            UIObjectFactory.SetPackageItemExtension("ui://16du06y3bswdb", () =>
            {
                return FairyILRObject.Collect(new UI_GmItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://16du06y3jqyh0", () =>
            {
                return FairyILRObject.Collect(new UI_GMView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_CustomHeroView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CustomHeroView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_CustomEquipView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CustomEquipView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://16du06y3pfe0j", () =>
            {
                return FairyILRObject.Collect(new UI_OtherModule());
            });
            UIObjectFactory.SetPackageItemExtension("ui://16du06y3pfe0k", () =>
            {
                return FairyILRObject.Collect(new UI_GMMenuView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_CustomExpeditonView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CustomExpeditonView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://16du06y3puaru", () =>
            {
                return FairyILRObject.Collect(new UI_screenComboBox_popup());
            });
        }
    }
}
