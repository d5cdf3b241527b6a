/*
 * Registers creators with FairyGUI's UIObjectFactory so that, when the Activity package builds one
 * of these package items, the factory calls the matching lambda and gets the typed class below
 * instead of FairyGUI's default component type. Each lambda builds a new instance and passes it
 * through FairyILRObject.Collect before returning it to FairyGUI. BindAll must run before any
 * CreateInstance here, or before any parent holding these items is built. Otherwise nested fields
 * typed UI_AwardItem, UI_ItemShop, UI_ModuleLiat or UI_BtnPaidRefresh would be built with the
 * default type.
 */
using XLua;
using FairyGUI;

namespace game.ui.Activity
{
    /// <summary>
    /// Activity
    /// </summary>
    public class ActivityBinder
    {
        /// <summary>
        /// Registration is keyed by URL, so each class's URL constant must equal its item's URL in
        /// the package. Two entries give the URL as a literal, and that literal must match the
        /// package item by hand.
        /// </summary>
        public static void BindAll() {
            // The lambda runs once per created object, so every instance of an item gets its own
            // new class instance.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item3.URL, ()=> {
                return FairyILRObject.Collect(new UI_Item3());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://wdg7amh8gyln1w", ()=> {
                return FairyILRObject.Collect(new UI_ItemShop());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BtnPaidRefresh.URL, ()=> {
                return FairyILRObject.Collect(new UI_BtnPaidRefresh());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityType3View.URL, ()=> {
                return FairyILRObject.Collect(new UI_ActivityType3View());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_AwardItem.URL, ()=> {
                return FairyILRObject.Collect(new UI_AwardItem());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item1.URL, ()=> {
                return FairyILRObject.Collect(new UI_Item1());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item2.URL, ()=> {
                return FairyILRObject.Collect(new UI_Item2());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://wdg7amh8s2pvo", ()=> {
                return FairyILRObject.Collect(new UI_ModuleLiat());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityType2View.URL, ()=> {
                return FairyILRObject.Collect(new UI_ActivityType2View());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityType1View.URL, ()=> {
                return FairyILRObject.Collect(new UI_ActivityType1View());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityMainView.URL, ()=> {
                return FairyILRObject.Collect(new UI_ActivityMainView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityType4View.URL, ()=> {
                return FairyILRObject.Collect(new UI_ActivityType4View());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item4.URL, ()=> {
                return FairyILRObject.Collect(new UI_Item4());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityTipPopupView.URL, ()=> {
                return FairyILRObject.Collect(new UI_ActivityTipPopupView());
            });
        }
    }
}
