/*
 * Wraps the login tips popup, binding a UI_UserPrivacyText content component, a close button and a
 * title field by child position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_LoginTipsView : GComponent
    {
        public UI_UserPrivacyText m_content;
        public GButton m_closeBtn;
        public GTextField m_title;
        public const string URL = "ui://67uj25qxop794d";

        public static UI_LoginTipsView CreateInstance()
        {
            return (UI_LoginTipsView)UIPackage.CreateObject("Register", "LoginTipsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // This cast needs child 1 to have been built as UI_UserPrivacyText, so that nested
            // item must be mapped to its class too.
            m_content = (UI_UserPrivacyText)this.GetChildAt(1);
            m_closeBtn = (GButton)this.GetChildAt(2);
            m_title = (GTextField)this.GetChildAt(5);
        }
    }
}
