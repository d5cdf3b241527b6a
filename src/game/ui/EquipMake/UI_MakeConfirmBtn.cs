/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Confirm button showing an amount, used by the tip view and as the ten view's remake button.
    /// </summary>
    public class UI_MakeConfirmBtn : GButton
    {
        public GTextField m_amount;
        public const string URL = "ui://act1ygwkfkue2c";

        public static UI_MakeConfirmBtn CreateInstance()
        {
            return (UI_MakeConfirmBtn)UIPackage.CreateObject("EquipMake", "MakeConfirmBtn");
        }

        /// <summary>
        /// Child 2 must stay the amount text field.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_amount = (GTextField)GetChildAt(2);
        }
    }
}
