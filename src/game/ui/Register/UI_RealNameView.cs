/*
 * Wraps the real-name form, binding the name and ID-card inputs, the confirm button and the back
 * link by child position after the base call.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_RealNameView : GComponent
    {
        public GTextInput m_inputNameTxt;
        public GTextInput m_inputIdCardText;
        public GButton m_confirmCheckInBtn;
        public GRichTextField m_backText;
        public const string URL = "ui://67uj25qxxoehv";

        public static UI_RealNameView CreateInstance()
        {
            return (UI_RealNameView)UIPackage.CreateObject("Register", "RealNameView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_inputNameTxt = (GTextInput)this.GetChildAt(5);
            m_inputIdCardText = (GTextInput)this.GetChildAt(6);
            m_confirmCheckInBtn = (GButton)this.GetChildAt(7);
            // Index 12 follows the unbound children 8 to 11, and these positions must match the
            // layout's child order.
            m_backText = (GRichTextField)this.GetChildAt(12);
        }
    }
}
