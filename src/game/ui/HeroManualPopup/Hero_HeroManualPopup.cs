/*
 * Binds the HeroManualPopup package's components to typed classes. BindAll gives each component
 * URL a factory lambda, and each class exposes its named children as fields. When FairyGUI creates
 * one of these items it calls the registered lambda and then ConstructFromXML, where the base
 * builds the display tree before the fields are filled by child and controller index. The indices
 * follow the package's child order, so skipped indices are children left unbound, and reordering
 * children in the editor shifts every later field.
 */
namespace game.ui.HeroManualPopup
{
    public class HeroManualPopupBinder
    {
        /// <summary>
        /// Must run before any CreateInstance below, because FairyGUI looks up the extension only
        /// when an item is created. An item created earlier stays a plain object of the base type,
        /// and the view's nested frame and tab buttons also need their own registrations in place
        /// first.
        /// </summary>
        public static void BindAll()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroManualPopupView.URL, () => { return FairyILRObject.Collect(new UI_HeroManualPopupView()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PopupFrame.URL, () => { return FairyILRObject.Collect(new UI_PopupFrame()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroManualTabBtn.URL, () => { return FairyILRObject.Collect(new UI_HeroManualTabBtn()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () => { return FairyILRObject.Collect(new UI_Item()); });
        }
    }

    public class UI_HeroManualPopupView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_tab;
        public UI_PopupFrame m_window;
        public UI_HeroManualTabBtn m_tab0;
        public UI_HeroManualTabBtn m_tab1;
        public UI_HeroManualTabBtn m_tab2;
        public UI_HeroManualTabBtn m_tab3;
        public FairyGUI.GList m_list;
        /// <summary>
        /// BindAll keys the factory on this URL, while CreateInstance looks the item up by package
        /// and item name, so both must refer to the same item.
        /// </summary>
        public const string URL = "ui://almjbv4qp1a70";

        public static UI_HeroManualPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroManualPopupView>(FairyGUI.UIPackage.CreateObject("HeroManualPopup", "HeroManualPopupView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is bound as m_tab, but nothing in this class ties it to the tab buttons
            // or to the list.
            m_tab = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            // Child 0 is the frame and child 1 is skipped, so the tab buttons start at index 2 and
            // the list follows at 6.
            m_window = FairyILRObject.Cast<UI_PopupFrame>(GetChildAt(0));
            m_tab0 = FairyILRObject.Cast<UI_HeroManualTabBtn>(GetChildAt(2));
            m_tab1 = FairyILRObject.Cast<UI_HeroManualTabBtn>(GetChildAt(3));
            m_tab2 = FairyILRObject.Cast<UI_HeroManualTabBtn>(GetChildAt(4));
            m_tab3 = FairyILRObject.Cast<UI_HeroManualTabBtn>(GetChildAt(5));
            m_list = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(6));
        }
    }

    public class UI_PopupFrame : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://almjbv4qp1a71";

        public static UI_PopupFrame CreateInstance()
        {
            return FairyILRObject.Cast<UI_PopupFrame>(FairyGUI.UIPackage.CreateObject("HeroManualPopup", "PopupFrame"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0, 2 and 3 are left unbound. The HeroPackagePopup frame binds the same
            // layout under a different URL.
            m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
        }
    }

    public class UI_HeroManualTabBtn : FairyGUI.GButton
    {
        public FairyGUI.GImage m_red;
        public const string URL = "ui://almjbv4qp1a72";

        public static UI_HeroManualTabBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroManualTabBtn>(FairyGUI.UIPackage.CreateObject("HeroManualPopup", "HeroManualTabBtn"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only child 3 is bound, so children 0 to 2 can be reached only through GetChildAt.
            m_red = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(3));
        }
    }

    public class UI_Item : FairyGUI.GButton
    {
        public FairyGUI.GButton m_headIron;
        public FairyGUI.GImage m_red;
        public FairyGUI.GImage m_mask;
        public FairyGUI.GImage m_lockBg;
        public FairyGUI.GTextField m_lock;
        public FairyGUI.GImage m_rareTab;
        public const string URL = "ui://almjbv4qp1a75";

        public static UI_Item CreateInstance()
        {
            return FairyILRObject.Cast<UI_Item>(FairyGUI.UIPackage.CreateObject("HeroManualPopup", "Item"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is unbound, and the six fields map to consecutive indices 1 to 6, so
            // inserting a child before index 6 in the package misaligns them.
            m_headIron = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
            m_red = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(2));
            m_mask = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(3));
            m_lockBg = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(4));
            m_lock = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(5));
            m_rareTab = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(6));
        }
    }
}
