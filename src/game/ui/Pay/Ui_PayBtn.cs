/*
 * Button subclass for the Pay package's PayBtn item that exposes one extra controller as m_state.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Pay
{
    public class UI_PayBtn : GButton 
    {
        public Controller m_state;
        public const string URL = "ui://jhxv7z5porl77z";

        public static UI_PayBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_PayBtn>(UIPackage.CreateObject("Pay", "PayBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 1 is bound, not 0, and this class leaves controller 0 unexposed.
            m_state = FairyILRObject.Cast<Controller>(GetControllerAt(1));
        }

        public UI_PayBtn()
        {
        }
    }
}
