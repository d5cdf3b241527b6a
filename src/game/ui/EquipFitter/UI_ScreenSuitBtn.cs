/*
 * Extends GButton with one bound text field, taken by position after the base button has been
 * built from the ScreenSuitBtn XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipFitter
{
    public class UI_ScreenSuitBtn : GButton
    {
        public GTextField m_suitNum;
        public const string URL = "ui://aepic9vjlaelh3f";

        public static UI_ScreenSuitBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_ScreenSuitBtn>(UIPackage.CreateObject("EquipFitter", "ScreenSuitBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2 are left unbound; only the fourth child is read.
            m_suitNum = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
