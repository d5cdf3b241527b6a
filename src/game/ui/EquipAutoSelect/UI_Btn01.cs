/*
 * A button subclass that, once the base button is built from XML, caches child 3 as the m_suitNum
 * text field. UI_EquipAutoSelectView holds four of these, one at the head of each group of lists.
 */
using FairyGUI;

namespace game.ui.EquipAutoSelect
{
    public class UI_Btn01 : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_suitNum;
        public const string URL = "ui://yyzv7shbqqxr24";

        public static UI_Btn01 CreateInstance()
        {
            return FairyILRObject.Cast<UI_Btn01>(UIPackage.CreateObject("EquipAutoSelect", "Btn01"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_suitNum = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(3));
        }
    }
}
