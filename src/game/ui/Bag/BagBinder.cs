/*
 * Registers a creator with FairyGUI's UIObjectFactory for each of 18 Bag package items, so
 * FairyGUI builds these component classes instead of its plain components. Each registration maps
 * a class's URL constant to a lambda. The lambda constructs a new instance and passes it through
 * FairyILRObject.Collect, and FairyGUI then fills that object from the package data through
 * ConstructFromXML. BindAll has to run before any of these items is created, including through the
 * CreateInstance helpers, or the created objects will not be of these classes.
 */
using FairyGUI;

namespace game.ui.Bag
{
    public class BagBinder
    {
        /// <summary>
        /// The lambdas are not called here. They run later, once for each item FairyGUI creates, so
        /// every list entry or window gets its own instance rather than sharing one.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_CompountDebrisView.URL, () => { return FairyILRObject.Collect(new UI_CompountDebrisView()); });
            UIObjectFactory.SetPackageItemExtension(UI_HeroAndDebrisResolveMoreView.URL, () => { return FairyILRObject.Collect(new UI_HeroAndDebrisResolveMoreView()); });
            UIObjectFactory.SetPackageItemExtension(UI_BagHeroListItem.URL, () => { return FairyILRObject.Collect(new UI_BagHeroListItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_WingItem.URL, () => { return FairyILRObject.Collect(new UI_WingItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_PropertyItem.URL, () => { return FairyILRObject.Collect(new UI_PropertyItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipItem.URL, () => { return FairyILRObject.Collect(new UI_EquipItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_ExtendView.URL, () => { return FairyILRObject.Collect(new UI_ExtendView()); });
            UIObjectFactory.SetPackageItemExtension(UI_BagHero.URL, () => { return FairyILRObject.Collect(new UI_BagHero()); });
            UIObjectFactory.SetPackageItemExtension(UI_ResolveItem.URL, () => { return FairyILRObject.Collect(new UI_ResolveItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_WingResolveMoreView.URL, () => { return FairyILRObject.Collect(new UI_WingResolveMoreView()); });
            UIObjectFactory.SetPackageItemExtension(UI_DebrisItem.URL, () => { return FairyILRObject.Collect(new UI_DebrisItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_CompountView.URL, () => { return FairyILRObject.Collect(new UI_CompountView()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipResolveMoreView.URL, () => { return FairyILRObject.Collect(new UI_EquipResolveMoreView()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipLVComboBox_popup.URL, () => { return FairyILRObject.Collect(new UI_EquipLVComboBox_popup()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipLVComboBox_item.URL, () => { return FairyILRObject.Collect(new UI_EquipLVComboBox_item()); });
            UIObjectFactory.SetPackageItemExtension(UI_BagDebrisListItem.URL, () => { return FairyILRObject.Collect(new UI_BagDebrisListItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_PropBoxView.URL, () => { return FairyILRObject.Collect(new UI_PropBoxView()); });
            UIObjectFactory.SetPackageItemExtension(UI_BagView.URL, () => { return FairyILRObject.Collect(new UI_BagView()); });
        }
    }
}
