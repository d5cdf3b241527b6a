/*
 * Registers a creator with FairyGUI's UIObjectFactory for each item of the EquipMake package, so
 * that building that item yields the matching game class instead of a plain component. Each
 * creator builds a new instance, passes it through FairyILRObject.Collect and returns what that
 * call returns. BindAll has to run before any of these items is created, for example by a
 * CreateInstance method. Objects made earlier keep their plain FairyGUI type, and the later cast
 * to the game class would not match.
 */
using FairyGUI;

namespace game.ui.EquipMake
{
    public class EquipMakeBinder
    {
        /// <summary>
        /// Each SetPackageItemExtension call maps one package URL to one creator. Some URLs are
        /// written as literals and others are read from the class's URL constant. In both cases the
        /// string must equal the item's URL in the package, or the item is built without its game
        /// class.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue0", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue1b", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_SuitIcon());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue1c", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_SuitGroupBtn());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue1h", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_SuitGroupItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue1i", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue1l", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_MakeBtn());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue1q", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_PosBtn());
            });
            // The lambdas take no arguments and allocate a new object on every call, so each copy
            // of an item on screen gets its own instance and its own bound fields.
            UIObjectFactory.SetPackageItemExtension(UI_ConsumeItem.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_ConsumeItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue26", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeTipView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue28", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeIcon());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue2c", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_MakeConfirmBtn());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue2d", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeTenView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_EquipItem.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_EquipIcon.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipIcon());
            });
            UIObjectFactory.SetPackageItemExtension(UI_AttrItem.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_AttrItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://act1ygwkfkue2s", () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeOneView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_EquipAttrItem.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipAttrItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_EquipMakeBagTipView.URL, () =>
            {
                return FairyILRObject.Collect(new game.ui.EquipMake.UI_EquipMakeBagTipView());
            });
        }
    }
}
