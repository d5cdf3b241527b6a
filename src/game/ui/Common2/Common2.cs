/*
 * Registers the Common2 package's items with FairyGUI's object factory, so each listed URL is
 * built as its own C# subclass, and defines two of those subclasses. Each subclass builds itself
 * by package and item name in CreateInstance. It also overrides ConstructFromXML, which FairyGUI
 * calls once the item's children and controllers exist, to store one of them in a typed field.
 */
using FairyGUI;

using UnityEngine;
using XLua;

namespace game.ui.Common2
{
    #region Common2Binder

    public class Common2Binder
    {
        [LuaCallCSharp, HotfixAllow, HotfixMethod]
        public static void BindAll()
        {
            // Each registration maps an item URL to a delegate that creates a new subclass
            // instance and passes it through FairyILRObject.Collect. BindAll must run before these
            // items are created, or FairyGUI builds them as plain components, and the Cast in
            // CreateInstance gets no subclass to return.
            UIObjectFactory.SetPackageItemExtension(UI_OccupyTitle.URL, delegate() { return FairyILRObject.Collect(new UI_OccupyTitle()); });
            UIObjectFactory.SetPackageItemExtension(UI_HeroItem.URL, delegate() { return FairyILRObject.Collect(new UI_HeroItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_GameBg.URL, delegate() { return FairyILRObject.Collect(new UI_GameBg()); });
            UIObjectFactory.SetPackageItemExtension(UI_EmptyView.URL, delegate() { return FairyILRObject.Collect(new UI_EmptyView()); });
            UIObjectFactory.SetPackageItemExtension(UI_IntensifyBtn.URL, delegate() { return FairyILRObject.Collect(new UI_IntensifyBtn()); });
            UIObjectFactory.SetPackageItemExtension(UI_PayBtn.URL, delegate() { return FairyILRObject.Collect(new UI_PayBtn()); });
        }
    }

    #endregion

    #region UI_EmptyView
    public class UI_EmptyView : FairyGUI.GComponent
    {
        public FairyGUI.GGraph m_empty;
        /// <summary>
        /// The binder keys its registration on this constant, so it must match the item's
        /// identifier in the exported package.
        /// </summary>
        public const string URL = "ui://oudoiw1kle82y3j";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_EmptyView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EmptyView>((FairyGUI.UIPackage.CreateObject("Common2", "EmptyView")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 is a position in the component's child order from the package, not a name,
            // so reordering children in the editor changes which object this field receives.
            this.m_empty = FairyILRObject.Cast<FairyGUI.GGraph>(this.GetChildAt(0));
        }
    }
    #endregion

    #region UI_GameBg
    public class UI_GameBg : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_tabIndex;
        public const string URL = "ui://oudoiw1ki31p1c";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_GameBg CreateInstance()
        {
            return FairyILRObject.Cast<UI_GameBg>((FairyGUI.UIPackage.CreateObject("Common2", "GameBg")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are numbered separately from children, so index 0 here is the
            // component's first controller and is unaffected by child order.
            this.m_tabIndex = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
        }
    }
    #endregion

}
