/*
 * Extends GButton for SortTypeBtn and binds a nested button found at the third child position once
 * the base class has read the XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipFitter
{
    public class UI_SortTypeBtn : GButton
    {
        public GButton m_sortBtn;
        public const string URL = "ui://aepic9vjlaelh2r";

        public static UI_SortTypeBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_SortTypeBtn>(UIPackage.CreateObject("EquipFitter", "SortTypeBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // A GButton held inside this GButton; children 0 and 1 are unbound.
            m_sortBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
        }
    }
}
