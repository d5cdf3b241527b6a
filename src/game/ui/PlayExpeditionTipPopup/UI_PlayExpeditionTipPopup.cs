/*
 * Registers the expedition tip popup view with FairyGUI by URL and, once the package object is
 * constructed, binds its mode controller, title, content text and three buttons to fields. Each
 * method checks its static delegate field first and hands the call over when it is set; outside
 * the constructor this skips the method's own body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.PlayExpeditionTipPopup
{
    public class PlayExpeditionTipPopupBinder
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

            UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionTipPopupView.URL, () => { return FairyILRObject.Collect(new UI_PlayExpeditionTipPopupView()); });
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public PlayExpeditionTipPopupBinder()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }
    }

    public class UI_PlayExpeditionTipPopupView : GComponent
    {
        public Controller m_mode;
        public GTextField m_titleText;
        public GButton m_closeBtn;
        public GButton m_confirmBtn;
        public GButton m_cancelBtn;
        public GTextField m_content;
        public const string URL = "ui://pc7vcy3tl3w10";

        private static XLua.__XLua_Gen_Delegate1069 __Hotfix0_CreateInstance;

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// The delegate, when set, runs in addition to construction, not in place of it.
        /// </summary>
        public UI_PlayExpeditionTipPopupView()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public static UI_PlayExpeditionTipPopupView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1069 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            // Returns this class only if BindAll registered it beforehand, since CreateObject
            // picks the class from the extension set for the URL.
            return FairyILRObject.Cast<UI_PlayExpeditionTipPopupView>(UIPackage.CreateObject("PlayExpeditionTipPopup",
                "PlayExpeditionTipPopupView"));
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

            // Controller 0 is counted apart from children; children 0 to 2, 4 and 5 are not bound,
            // and 3 and 6 to 9 must match the published child order.
            m_mode = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_titleText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(9));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        /// <summary>
        /// Base construction only.
        /// </summary>
        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }
}
