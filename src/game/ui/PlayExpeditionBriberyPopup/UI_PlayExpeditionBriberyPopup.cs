/*
 * Binds the expedition bribery popup to a FairyGUI component class. BindAll registers
 * UI_PlayExpeditionBriberyPopupView under its URL, CreateInstance builds it from the package, and
 * ConstructFromXML then stores the title, cost text and four buttons in fields. Each method first
 * checks a static delegate field; when it is set, the method hands the call to it and skips its
 * own body. BindAll has to run before CreateInstance for the package object to be built as this
 * class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.PlayExpeditionBriberyPopup
{ 
    public class PlayExpeditionBriberyPopupBinder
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

			UIObjectFactory.SetPackageItemExtension(UI_PlayExpeditionBriberyPopupView.URL, () => { return FairyILRObject.Collect(new UI_PlayExpeditionBriberyPopupView()); });
		}

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public PlayExpeditionBriberyPopupBinder()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }
    }

	public class UI_PlayExpeditionBriberyPopupView : GComponent
	{
		public GTextField m_title;
		public GButton m_closeBtn;
		public GButton m_bribeBtn;
		public GButton m_cancelBtn;
		public GButton m_battleBtn;
		public GTextField m_costScore;
		public const string URL = "ui://p1oucxk1l3w10";

        private static XLua.__XLua_Gen_Delegate1076 __Hotfix0_CreateInstance;
        public static UI_PlayExpeditionBriberyPopupView CreateInstance()
		{
            XLua.__XLua_Gen_Delegate1076 a = __Hotfix0_CreateInstance;
            if (a != null)
			{
				return a();
			}

			return FairyILRObject.Cast<UI_PlayExpeditionBriberyPopupView>(UIPackage.CreateObject("PlayExpeditionBriberyPopup", "PlayExpeditionBriberyPopupView"));
		}

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_PlayExpeditionBriberyPopupView()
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

			// Children are looked up by position, so indices 5 and 7 to 11 must match the child
			// order in the published component; indices 0 to 4 and 6 are left unbound.
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_bribeBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
			m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
			m_battleBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
			m_costScore = FairyILRObject.Cast<GTextField>(GetChildAt(11));
		}

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        /// <summary>
        /// Runs only the base construction, without the field binding above.
        /// </summary>
        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }
}
