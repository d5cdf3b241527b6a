/*
 * Extends GButton for a row of the login user-name combo box, binding its background image at
 * child 0 once the base button has been built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_LoginUserNameComboBox_item : GButton
    {
        public GImage m_bg;
        public const string URL = "ui://67uj25qxqv4c1j";

        public static UI_LoginUserNameComboBox_item CreateInstance()
        {
            return (UI_LoginUserNameComboBox_item)UIPackage.CreateObject("Register", "LoginUserNameComboBox_item");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GImage)this.GetChildAt(0);
        }
    }
}
