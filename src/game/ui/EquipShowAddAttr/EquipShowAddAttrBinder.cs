/*
 * Registers the two EquipShowAddAttr package item URLs with the FairyGUI object factory, so that
 * creating those items builds the typed classes below instead of plain components.
 */
namespace game.ui.EquipShowAddAttr
{
    using FairyGUI;
    using XLua;

    public class EquipShowAddAttrBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_AttrItem.URL, () => FairyILRObject.Collect(new UI_AttrItem()));
            UIObjectFactory.SetPackageItemExtension(UI_EquipShowAddAttrView.URL, () => FairyILRObject.Collect(new UI_EquipShowAddAttrView()));
        }
    }
}
