/*
 * Binds the HeroPrepareListPopup package's components to typed classes. BindAll registers
 * factories for the view and its UI_Item, and each ConstructFromXML binds fields by child index
 * once the base has built the tree. Unlike the other popups here, the view binds its close button
 * and title directly rather than through a frame component.
 */
namespace game.ui.HeroPrepareListPopup
{
    public class HeroPrepareListPopupBinder
    {
        public static void BindAll()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroPrepareListPopupView.URL, () => { return FairyILRObject.Collect(new UI_HeroPrepareListPopupView()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () => { return FairyILRObject.Collect(new UI_Item()); });
        }
    }

    public class UI_HeroPrepareListPopupView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GTextField m_title;
        public FairyGUI.GList m_list;
        public const string URL = "ui://ef842d3yh5oy0";

        public static UI_HeroPrepareListPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroPrepareListPopupView>(FairyGUI.UIPackage.CreateObject("HeroPrepareListPopup", "HeroPrepareListPopupView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 and indices 2, 3 and 5 are unbound, and the list is the child at index 6.
            m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
            m_list = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(6));
        }
    }

    /// <summary>
    /// Derives from GComponent rather than GButton, unlike the UI_Item classes in the other
    /// packages, so it gets none of GButton's behaviour.
    /// </summary>
    public class UI_Item : FairyGUI.GComponent
    {
        public FairyGUI.GImage m_addBtn;
        public FairyGUI.GButton m_avatar;
        public const string URL = "ui://ef842d3yh5oy5";

        public static UI_Item CreateInstance()
        {
            return FairyILRObject.Cast<UI_Item>(FairyGUI.UIPackage.CreateObject("HeroPrepareListPopup", "Item"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_addBtn = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(1));
            m_avatar = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(2));
        }
    }
}
