/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Position button with two background images, read by position.
    /// </summary>
    public class UI_PosBtn : GButton
    {
        public GImage m_bg1;
        public GImage m_bg2;
        public const string URL = "ui://act1ygwkfkue1q";

        public static UI_PosBtn CreateInstance()
        {
            return (UI_PosBtn)UIPackage.CreateObject("EquipMake", "PosBtn");
        }

        /// <summary>
        /// Both backgrounds must remain the first two children and stay images.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg1 = (GImage)GetChildAt(0);
            m_bg2 = (GImage)GetChildAt(1);
        }
    }
}
