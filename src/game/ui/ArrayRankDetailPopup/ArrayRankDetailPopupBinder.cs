/*
 * Registers the ArrayRankDetailPopup package's two typed component classes with FairyGUI's object
 * factory. Objects created from those URLs are then built as the matching subclass instead of a
 * default component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace game.ui.ArrayRankDetailPopup
{
    public class ArrayRankDetailPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_ArrayRankDetailPopupView.URL, () => { return FairyILRObject.Collect(new UI_ArrayRankDetailPopupView()); });
            UIObjectFactory.SetPackageItemExtension(UI_HeroItem.URL, () => { return FairyILRObject.Collect(new UI_HeroItem()); });
        }
    }
}
