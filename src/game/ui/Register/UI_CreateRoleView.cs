/*
 * Wraps the create-role layout of the Register package. CreateInstance builds it through
 * UIPackage, and ConstructFromXML binds the step controller, name input, random-name button,
 * confirm button and group by position after the base class has read the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_CreateRoleView : GComponent
    {
        public Controller m_step;
        public GTextInput m_playerName;
        public GButton m_randomNameBtn;
        public UI_confirmBtn m_confirmBtn;
        public GGroup m_comGroup;
        public const string URL = "ui://67uj25qxpxy815";

        public static UI_CreateRoleView CreateInstance()
        {
            return (UI_CreateRoleView)UIPackage.CreateObject("Register", "CreateRoleView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices follow the layout's child order, and children 0 to 2 are left unbound.
            m_step = (Controller)this.GetControllerAt(0);
            m_playerName = (GTextInput)this.GetChildAt(3);
            m_randomNameBtn = (GButton)this.GetChildAt(4);
            m_confirmBtn = (UI_confirmBtn)this.GetChildAt(5);
            m_comGroup = (GGroup)this.GetChildAt(6);
        }
    }
}
