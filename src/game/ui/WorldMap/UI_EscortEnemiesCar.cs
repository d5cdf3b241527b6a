/*
 * Creates the EscortEnemiesCar component from the WorldMap package and, after
 * base.ConstructFromXML has built its children, keeps child 0 as the text field m_t.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.WorldMap
{
    public class UI_EscortEnemiesCar : GComponent
    {
        public GTextField m_t;
        public const string URL = "ui://eti03howhljv7";

        public static UI_EscortEnemiesCar CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortEnemiesCar>(UIPackage.CreateObject("WorldMap", "EscortEnemiesCar"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
        }
    }
}
