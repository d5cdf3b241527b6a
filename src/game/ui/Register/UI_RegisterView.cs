/*
 * Wraps the account registration form, binding the user-name, password and confirm-password inputs
 * and the mobile-registration link by child position after the base call.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_RegisterView : GComponent
    {
        public GTextInput m_inputUserNameTxt;
        public GTextInput m_inputPassWorldTxt;
        public GTextInput m_inputConfirmPassWorldTxt;
        public GRichTextField m_mobileRegisterText;
        public const string URL = "ui://67uj25qxxoehy";

        public static UI_RegisterView CreateInstance()
        {
            return (UI_RegisterView)UIPackage.CreateObject("Register", "RegisterView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The inputs sit at consecutive indices 9 to 11, so inserting a child before them in
            // the layout shifts all four bindings.
            m_inputUserNameTxt = (GTextInput)this.GetChildAt(9);
            m_inputPassWorldTxt = (GTextInput)this.GetChildAt(10);
            m_inputConfirmPassWorldTxt = (GTextInput)this.GetChildAt(11);
            m_mobileRegisterText = (GRichTextField)this.GetChildAt(16);
        }
    }
}
