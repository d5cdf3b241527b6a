/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Single suit icon, used as the first child of a suit-set row.
    /// </summary>
    public class UI_SuitIcon : GComponent
    {
        public GLoader m_icon;
        public const string URL = "ui://act1ygwkfkue1b";

        public static UI_SuitIcon CreateInstance()
        {
            return (UI_SuitIcon)UIPackage.CreateObject("EquipMake", "SuitIcon");
        }

        /// <summary>
        /// Child 0 must stay the loader, or the cast fails when the icon is created.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = (GLoader)GetChildAt(0);
        }
    }
}
