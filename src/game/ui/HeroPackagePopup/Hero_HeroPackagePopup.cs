/*
 * Binds the HeroPackagePopup package's components to typed classes, using the same pattern as the
 * other popup binders. BindAll maps each component URL to a factory lambda, and ConstructFromXML
 * fills the fields from child and controller indices after the base builds the tree. The classes
 * share names with those in HeroManualPopup, but they live in their own namespace with their own
 * URLs, so each binder registers a distinct item.
 */
namespace game.ui.HeroPackagePopup
{
    public class HeroPackagePopupBinder
    {
        public static void BindAll()
        {
            // All three registrations must run before CreateInstance. The view's frame child
            // becomes a UI_PopupFrame only if the frame's registration has already run when the
            // view is built.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroPackagePopupView.URL, () => { return FairyILRObject.Collect(new UI_HeroPackagePopupView()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PopupFrame.URL, () => { return FairyILRObject.Collect(new UI_PopupFrame()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () => { return FairyILRObject.Collect(new UI_Item()); });
        }
    }

    public class UI_HeroPackagePopupView : FairyGUI.GComponent
    {
        /// <summary>
        /// This class only exposes controller 0 of the view, and calling code switches its pages.
        /// </summary>
        public FairyGUI.Controller m_isEmpty;
        public UI_PopupFrame m_window;
        public FairyGUI.GList m_list;
        public FairyGUI.GButton m_prayBtn;
        public FairyGUI.GTextField m_emptyTip;
        public const string URL = "ui://agrr9fp7p1a70";

        public static UI_HeroPackagePopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroPackagePopupView>(FairyGUI.UIPackage.CreateObject("HeroPackagePopup", "HeroPackagePopupView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isEmpty = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            m_window = FairyILRObject.Cast<UI_PopupFrame>(GetChildAt(0));
            // Children 1, 3, 5 and 6 are unbound, so m_list, m_prayBtn and m_emptyTip sit at
            // indices 2, 4 and 7.
            m_list = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(2));
            m_prayBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(4));
            m_emptyTip = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(7));
        }
    }

    public class UI_PopupFrame : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://agrr9fp7p1a71";

        public static UI_PopupFrame CreateInstance()
        {
            return FairyILRObject.Cast<UI_PopupFrame>(FairyGUI.UIPackage.CreateObject("HeroPackagePopup", "PopupFrame"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
        }
    }

    public class UI_Item : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_dscText;
        public FairyGUI.GButton m_avatar;
        public FairyGUI.GTextField m_attr1;
        public FairyGUI.GTextField m_attr2;
        public FairyGUI.GTextField m_attr3;
        public FairyGUI.GButton m_funcBtn;
        public FairyGUI.GTextField m_fightPower;
        public const string URL = "ui://agrr9fp7zh3va";

        public static UI_Item CreateInstance()
        {
            return FairyILRObject.Cast<UI_Item>(FairyGUI.UIPackage.CreateObject("HeroPackagePopup", "Item"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 1 to 7 hold the name, description, avatar, three attributes and the function
            // button. m_fightPower jumps to 10, leaving 0, 8 and 9 unbound.
            m_name = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(1));
            m_dscText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(2));
            m_avatar = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(3));
            m_attr1 = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
            m_attr2 = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(5));
            m_attr3 = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(6));
            m_funcBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(7));
            m_fightPower = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(10));
        }
    }
}
