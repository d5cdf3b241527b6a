/*
 * Registers creator delegates with the FairyGUI object factory so that each listed EquipFitter
 * package item URL is built as its own UI_ subclass instead of a plain component. Each delegate
 * creates a new instance of the subclass, passes it through FairyILRObject.Collect and returns
 * that result to the factory. After BindAll has run, building any of these items triggers the
 * subclass's ConstructFromXML override, which fills its typed m_ fields. That holds whether the
 * item is built through a class's CreateInstance or as a nested child of another item. BindAll
 * therefore has to run before the first such object is built.
 */
using FairyGUI;
using XLua;

namespace game.ui.EquipFitter
{
    public class EquipFitterBinder
    {
        /// <summary>
        /// Holds no state and can be called again, which registers the same URL-to-creator pairs
        /// once more. Objects built before the first call keep whatever type the factory gave them.
        /// </summary>
        public static void BindAll()
        {
            // Some entries use a class's URL constant and others a literal string. Either way, the
            // key must equal the item's URL in the package, or the factory builds the base type
            // for that item and the subclass's m_ fields are never bound.
            UIObjectFactory.SetPackageItemExtension(UI_EquipDetailAttr.URL, ()=> { return FairyILRObject.Collect(new UI_EquipDetailAttr()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjfkueh4k", ()=> { return FairyILRObject.Collect(new UI_HeroAvatar()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjg53fu", ()=> { return FairyILRObject.Collect(new UI_EquipItemBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjilk722", ()=> { return FairyILRObject.Collect(new UI_PreviewDiff()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjilk726", ()=> { return FairyILRObject.Collect(new UI_ReplaceBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjilk727", ()=> { return FairyILRObject.Collect(new UI_ScreenBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjilk72c", ()=> { return FairyILRObject.Collect(new UI_EquipFitterScreenView()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipFitterConfirmView.URL, ()=> { return FairyILRObject.Collect(new UI_EquipFitterConfirmView()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjlaelh2r", ()=> { return FairyILRObject.Collect(new UI_SortTypeBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjlaelh31", ()=> { return FairyILRObject.Collect(new UI_ScreenTypeBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjlaelh3f", ()=> { return FairyILRObject.Collect(new UI_ScreenSuitBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjlaelh4b", ()=> { return FairyILRObject.Collect(new UI_ScreenAttrBtn()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjlaelh4d", ()=> { return FairyILRObject.Collect(new UI_SuitIcon()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjlaelh4e", ()=> { return FairyILRObject.Collect(new UI_EquipFitterPopupView()); });
            UIObjectFactory.SetPackageItemExtension(UI_AttrDiffItem.URL, ()=> { return FairyILRObject.Collect(new UI_AttrDiffItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipDetailView.URL, ()=> { return FairyILRObject.Collect(new UI_EquipDetailView()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjpj3w0", ()=> { return FairyILRObject.Collect(new UI_EquipFitterView()); });
            UIObjectFactory.SetPackageItemExtension(UI_AttrItem.URL, ()=> { return FairyILRObject.Collect(new UI_AttrItem()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjpj3wb", ()=> { return FairyILRObject.Collect(new UI_SuitItem()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjply0n", ()=> { return FairyILRObject.Collect(new UI_EquipIcon()); });
            UIObjectFactory.SetPackageItemExtension("ui://aepic9vjply0o", ()=> { return FairyILRObject.Collect(new UI_HeroIcon()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipAttrItem.URL, ()=> { return FairyILRObject.Collect(new UI_EquipAttrItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipBtn.URL, ()=> { return FairyILRObject.Collect(new UI_EquipBtn()); });
        }
    }
}
