/*
 * A typed wrapper for the debug view. Once FairyGUI has built the component from its package XML,
 * it caches the text input and the close button so callers can reach them through fields.
 */
using FairyGUI;

namespace game.ui.Debug
{
    public class UI_DebugView : FairyGUI.GComponent
    {
        public FairyGUI.GTextInput m_text;
        public FairyGUI.GButton m_closeBtn;
        public const string URL = "ui://qi12zsu0hbgg0";

        public static UI_DebugView CreateInstance()
        {
            return FairyILRObject.Cast<UI_DebugView>(UIPackage.CreateObject("Debug", "DebugView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // This must run first, because it creates the children that the index lookups below
            // read.
            base.ConstructFromXML(xml);

            // Children are found by their position in the display list, so indices 0 and 1 must
            // match the editor layout.
            m_text = FairyILRObject.Cast<FairyGUI.GTextInput>(GetChildAt(0));
            m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
        }
    }
}
