/*
 * Typed frame component that exposes a close button and a title text. ConstructFromXML binds them
 * by child index after FairyGUI builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipInfoPopup
{
    public class UI_PopupFrame : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public const string URL = "ui://avryip0wp1a71";
        public static UI_PopupFrame CreateInstance()
        {
            return FairyILRObject.Cast<UI_PopupFrame>(UIPackage.CreateObject("EquipInfoPopup","PopupFrame"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 2 and 3 stay unbound; the indices depend on the package's child order.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
        }
    }
}
