/*
 * Binds the expedition select-item popup and its list entry to FairyGUI component classes. BindAll
 * registers both classes by URL before any are created; CreateInstance then builds the popup from
 * the package, and ConstructFromXML in each class stores its controllers and chosen children in
 * fields by index. Each method first checks a static delegate field and forwards the call to it
 * when it is set, skipping its own body in all but the constructors.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.PlayExpeditionSelectItemPopup
{
    public class PlayExpeditionSelectItemPopupBinder
    {
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
        public static void BindAll()
        {
            XLua.__XLua_Gen_Delegate52 a = __Hotfix0_BindAll;
            if (a != null)
            {
                a();
                return;
            }

            // Both classes are registered together; an Item object created before this call is not
            // a UI_Item.
            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionSelectItemPopupView.URL,
                () => { return FairyILRObject.Collect(new UI_PlayExpeditionSelectItemPopupView()); });
            UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () => { return FairyILRObject.Collect(new UI_Item()); });
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public PlayExpeditionSelectItemPopupBinder()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }
    }

    /// <summary>
    /// Entry with sellOut and type controllers, a buy button, two icon components and name and
    /// price text.
    /// </summary>
    public class UI_Item : GComponent
    {
        public Controller m_sellOut;
        public Controller m_type;
        public GButton m_buyBtn;
        public GComponent m_itemIcon;
        public GComponent m_attrIcon;
        public GTextField m_itemName;
        public GTextField m_price;
        public const string URL = "ui://pvu0679xl3w12";

        private static XLua.__XLua_Gen_Delegate1070 __Hotfix0_CreateInstance;
        public static UI_Item CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1070 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            return FairyILRObject.Cast<UI_Item>(UIPackage.CreateObject("PlayExpeditionSelectItemPopup", "Item"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_Item()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            // A set delegate replaces this base construction too, not just the field binding
            // below.
            base.ConstructFromXML(xml);

            // Controllers 0 and 1 are indexed apart from children; child 0 is not bound, and
            // children 1 to 5 must stay in this order in the published layout.
            m_sellOut = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_itemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(2));
            m_attrIcon = FairyILRObject.Cast<GComponent>(GetChildAt(3));
            m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_price = FairyILRObject.Cast<GTextField>(GetChildAt(5));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        /// <summary>
        /// Base construction only; the fields stay unset.
        /// </summary>
        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }

    /// <summary>
    /// Popup view holding a type controller, a title, a close button and a list.
    /// </summary>
    public class UI_PlayExpeditionSelectItemPopupView : GComponent
    {
        public Controller m_type;
        public GTextField m_title;
        public GButton m_closeBtn;
        public GList m_list;
        public const string URL = "ui://pvu0679xl3w10";

        private static XLua.__XLua_Gen_Delegate1071 __Hotfix0_CreateInstance;
        public static UI_PlayExpeditionSelectItemPopupView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1071 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            // Depends on BindAll having run for the result to be this class.
            return FairyILRObject.Cast<UI_PlayExpeditionSelectItemPopupView>(UIPackage.CreateObject("PlayExpeditionSelectItemPopup",
                "PlayExpeditionSelectItemPopupView"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_PlayExpeditionSelectItemPopupView()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Only children 3, 6 and 7 get fields; the others, at 0 to 2, 4 and 5, stay reachable
            // only by index.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_list = FairyILRObject.Cast<GList>(GetChildAt(7));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        /// <summary>
        /// Base construction only; the fields stay unset.
        /// </summary>
        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }
}
