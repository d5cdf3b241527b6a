/*
 * Creates the ActivityBtn button from the WorldMap FairyGUI package and, once the base class has
 * built it from XML, stores child index 3 as the image m_red.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.WorldMap
{
    public class UI_ActivityBtn : GButton
    {
        public GImage m_red;
        public const string URL = "ui://eti03howhljv1";

        public static UI_ActivityBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_ActivityBtn>(UIPackage.CreateObject("WorldMap", "ActivityBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_red = FairyILRObject.Cast<GImage>(this.GetChildAt(3));
        }
    }
}
