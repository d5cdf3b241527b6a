/*
 * Wraps the forgot-password layout, binding four text inputs and the send button by their child
 * positions once the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_ForgetPasswordView : GComponent
    {
        public GTextInput m_mobileText;
        public GTextInput m_verifyPassword;
        public GTextInput m_newPassword;
        public GTextInput m_captchaText;
        public GButton m_sendBtn;
        public const string URL = "ui://67uj25qxhxxi1w";

        public static UI_ForgetPasswordView CreateInstance()
        {
            return (UI_ForgetPasswordView)UIPackage.CreateObject("Register", "ForgetPasswordView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The positions jump (12, 14, 16, 19, 22) because the children between them are not
            // bound. A cast throws InvalidCastException if a slot holds another type.
            m_mobileText = (GTextInput)this.GetChildAt(12);
            m_verifyPassword = (GTextInput)this.GetChildAt(14);
            m_newPassword = (GTextInput)this.GetChildAt(16);
            m_captchaText = (GTextInput)this.GetChildAt(19);
            m_sendBtn = (GButton)this.GetChildAt(22);
        }
    }
}
