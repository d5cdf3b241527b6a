/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Button showing a coin icon and an amount, with a type controller.
    /// </summary>
    public class UI_MakeBtn : GButton
    {
        public Controller m_type;
        public GLoader m_coinIcon;
        public GTextField m_coinNum;
        public const string URL = "ui://act1ygwkfkue1l";

        public static UI_MakeBtn CreateInstance()
        {
            return (UI_MakeBtn)UIPackage.CreateObject("EquipMake", "MakeBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 1 is read, so this component has at least two controllers, and
            // controller 0 has no field here.
            m_type = GetControllerAt(1);
            // Child 0 has no field; the coin icon and amount sit at 1 and 2.
            m_coinIcon = (GLoader)GetChildAt(1);
            m_coinNum = (GTextField)GetChildAt(2);
        }
    }
}
