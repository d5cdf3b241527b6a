/*
 * Wraps the mobile registration layout, binding the enroll button at child 8 and the rich-text
 * link at child 9 after the base class builds the children. Children 0 to 7 are left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_MobileRegisterView : GComponent
    {
        public GButton m_enrollBtn;
        public GRichTextField m_userRegisterText;
        public const string URL = "ui://67uj25qxhxxi1s";

        public static UI_MobileRegisterView CreateInstance()
        {
            return (UI_MobileRegisterView)UIPackage.CreateObject("Register", "MobileRegisterView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_enrollBtn = (GButton)this.GetChildAt(8);
            m_userRegisterText = (GRichTextField)this.GetChildAt(9);
        }
    }
}
