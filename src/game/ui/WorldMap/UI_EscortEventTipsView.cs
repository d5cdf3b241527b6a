/*
 * Creates the EscortEventTipsView component from the WorldMap package and binds its text field and
 * two buttons after the base class has built the children from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.WorldMap
{
    public class UI_EscortEventTipsView : GComponent
    {
        public GTextField m_eventText;
        public GButton m_noDisposeBtn;
        public GButton m_disposeBtn;
        public const string URL = "ui://eti03howhljv8";

        public static UI_EscortEventTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortEventTipsView>(UIPackage.CreateObject("WorldMap", "EscortEventTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Bindings go by child index 1, 2 and 3, so reordering children in the package layout
            // would bind these fields to different objects.
            m_eventText = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            m_noDisposeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(2));
            m_disposeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(3));
        }
    }
}
