/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Icon cell with a quality loader, an icon loader and a level text, bound by child position
    /// when the component is constructed.
    /// </summary>
    public class UI_EquipMakeIcon : GComponent
    {
        public GLoader m_quality;
        public GLoader m_icon;
        public GTextField m_equipLv;
        public const string URL = "ui://act1ygwkfkue28";

        public static UI_EquipMakeIcon CreateInstance()
        {
            // The cast holds only when the object FairyGUI builds for this item is of this class,
            // which needs an extension registered for URL first.
            return (UI_EquipMakeIcon)UIPackage.CreateObject("EquipMake", "EquipMakeIcon");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 1 and 2 must keep this order and these types in the package layout, or
            // these casts throw.
            m_quality = (GLoader)GetChildAt(0);
            m_icon = (GLoader)GetChildAt(1);
            m_equipLv = (GTextField)GetChildAt(2);
        }
    }
}
