/*
 * Wraps the notice popup. After the base class builds the children, it binds a close button, a
 * UI_NoticeText content component, a go button and a title field by position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_NoticeView : GComponent
    {
        public GButton m_closeBtn;
        public UI_NoticeText m_context;
        public GButton m_goBtn;
        public GTextField m_title;
        public const string URL = "ui://67uj25qxdufbu";

        public static UI_NoticeView CreateInstance()
        {
            return (UI_NoticeView)UIPackage.CreateObject("Register", "NoticeView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GButton)this.GetChildAt(3);
            // Casting to UI_NoticeText needs that nested item mapped to its class. Its own field
            // is bound inside its own ConstructFromXML.
            m_context = (UI_NoticeText)this.GetChildAt(5);
            m_goBtn = (GButton)this.GetChildAt(6);
            m_title = (GTextField)this.GetChildAt(7);
        }
    }
}
