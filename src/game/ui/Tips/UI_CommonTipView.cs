/*
 * Typed handle for a generic tip dialog in the Tips package. It exposes a title, a body text and
 * three buttons, which ConstructFromXML finds by their fixed child positions.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_CommonTipView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public GButton m_confirmBtn;
        public GTextField m_content;
        public GButton m_returnBtn;
        public const string URL = "ui://tiv80oliro506y";

        public static UI_CommonTipView CreateInstance()
        {
            return (UI_CommonTipView)UIPackage.CreateObject("Tips", "CommonTipView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 1, 3, 5 and 6 are not bound. The close, confirm and return buttons sit
            // at 2, 7 and 9.
            m_closeBtn = (GButton)GetChildAt(2);
            m_title = (GTextField)GetChildAt(4);
            m_confirmBtn = (GButton)GetChildAt(7);
            m_content = (GTextField)GetChildAt(8);
            m_returnBtn = (GButton)GetChildAt(9);
        }
    }
}
