/*
 * Registers a factory for each Guide package item so that FairyGUI builds these game classes,
 * wrapped by FairyILRObject.Collect, instead of base types. It has to run before UI_GuideView is
 * created, because that view's children are cast to UI_guideTipsItem and UI_GuideBatteleItem and
 * are only those classes if registered first.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.Guide
{
    public class GuideBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_GuideMaskView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_GuideMaskView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_guideTipsItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_guideTipsItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_FunItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_FunItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_GuideView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_GuideView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_GuideBatteleItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_GuideBatteleItem());
            });
        }
    }
}
