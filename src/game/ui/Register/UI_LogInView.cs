/*
 * Wraps the login layout. CreateInstance builds it from the Register package, and ConstructFromXML
 * binds twelve children by position, from the version text to the two rich-text links, after the
 * base call.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_LogInView : GComponent
    {
        public GTextField m_versionsTxt;
        public GButton m_changeUserBtn;
        public GButton m_noticeBtn;
        public GGroup m_switchAccount;
        public GImage m_black_img;
        public GButton m_enterBtn;
        public GComboBox m_userCombox;
        public GTextInput m_inputPassWorldTxt;
        public GTextInput m_inputUserNameTxt;
        public GButton m_autoRegisterBtn;
        public GRichTextField m_forgetPasswordText;
        public GRichTextField m_fastRegistrationText;
        public const string URL = "ui://67uj25qxxoeh12";

        public static UI_LogInView CreateInstance()
        {
            // The cast succeeds only when the created object is this subclass, so the package item
            // must be mapped to UI_LogInView before this call.
            return (UI_LogInView)UIPackage.CreateObject("Register", "LogInView");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call must come first, because it creates the children that the GetChildAt
            // calls below read.
            base.ConstructFromXML(xml);

            m_versionsTxt = (GTextField)this.GetChildAt(2);
            m_changeUserBtn = (GButton)this.GetChildAt(8);
            m_noticeBtn = (GButton)this.GetChildAt(9);
            m_switchAccount = (GGroup)this.GetChildAt(10);
            m_black_img = (GImage)this.GetChildAt(11);
            // Indices 12 to 22 are skipped. Adding or removing a child before index 30 in the
            // layout shifts each binding after it.
            m_enterBtn = (GButton)this.GetChildAt(23);
            m_userCombox = (GComboBox)this.GetChildAt(24);
            m_inputPassWorldTxt = (GTextInput)this.GetChildAt(26);
            m_inputUserNameTxt = (GTextInput)this.GetChildAt(27);
            m_autoRegisterBtn = (GButton)this.GetChildAt(28);
            m_forgetPasswordText = (GRichTextField)this.GetChildAt(29);
            m_fastRegistrationText = (GRichTextField)this.GetChildAt(30);
        }
    }
}
