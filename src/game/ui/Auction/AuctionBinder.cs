/*
 * Registers the seven typed classes of the Auction package with FairyGUI's object factory, each
 * keyed by its URL constant. Package objects at those URLs are then created as these subclasses
 * rather than as default components.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace game.ui.Auction
{
    public class AuctionBinder
    {
        /// <summary>
        /// Must run before any CreateInstance in this namespace. Otherwise CreateObject builds the
        /// default component or button, and the cast in CreateInstance fails. The UI_HeroItem
        /// registered here is the Auction one.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HeroItem.URL, () => { return FairyILRObject.Collect(new UI_HeroItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_AuctionDesView.URL, () => { return FairyILRObject.Collect(new UI_AuctionDesView()); });
            UIObjectFactory.SetPackageItemExtension(UI_AuctionShopView.URL, () => { return FairyILRObject.Collect(new UI_AuctionShopView()); });
            UIObjectFactory.SetPackageItemExtension(UI_BuyItem.URL, () => { return FairyILRObject.Collect(new UI_BuyItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_screenComboBox_popup.URL, () => { return FairyILRObject.Collect(new UI_screenComboBox_popup()); });
            UIObjectFactory.SetPackageItemExtension(UI_AuctionItem.URL, () => { return FairyILRObject.Collect(new UI_AuctionItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_AttrItem.URL, () => { return FairyILRObject.Collect(new UI_AttrItem()); });
        }
    }
}
