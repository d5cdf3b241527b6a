/*
 * Wraps the WingUp breakthrough tips dialog and, once it is built, exposes its two close buttons,
 * its title and content texts and its breakthrough button as typed fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.WingUp
{
    public class UI_WingBreakthroughTipsView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public GTextField m_content;
        public GButton m_breakThroughBtn;
        public GButton m_closeViewBtn;
        public const string URL = "ui://s3973qsfmvwkq3";

        public static UI_WingBreakthroughTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_WingBreakthroughTipsView>(UIPackage.CreateObject("WingUp", "WingBreakthroughTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 2, 3, 5 and 6 are not bound; the indices must match the package layout or
            // the fields get the wrong objects.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_breakThroughBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_closeViewBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
        }
    }
}
