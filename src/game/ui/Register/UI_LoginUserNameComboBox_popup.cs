/*
 * Wraps the popup of the login user-name combo box, exposing the GList found at child 1 after the
 * base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_LoginUserNameComboBox_popup : GComponent
    {
        public GList m_list;
        public const string URL = "ui://67uj25qxqv4c1i";

        public static UI_LoginUserNameComboBox_popup CreateInstance()
        {
            return (UI_LoginUserNameComboBox_popup)UIPackage.CreateObject("Register", "LoginUserNameComboBox_popup");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list = (GList)this.GetChildAt(1);
        }
    }
}
