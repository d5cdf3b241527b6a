/*
 * Wraps a component whose only bound child is the rich-text field at index 0; UI_NoticeView uses
 * it as its content area.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_NoticeText : GComponent
    {
        public GRichTextField m_noticeText;
        public const string URL = "ui://67uj25qxxoehx";

        public static UI_NoticeText CreateInstance()
        {
            return (UI_NoticeText)UIPackage.CreateObject("Register", "NoticeText");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_noticeText = (GRichTextField)this.GetChildAt(0);
        }
    }
}
