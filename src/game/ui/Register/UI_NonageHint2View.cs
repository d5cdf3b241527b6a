/*
 * Wraps the NonageHint2 popup, binding a plain rich-text content field and a confirm button by
 * position. This differs from UI_NonageHintView, whose content is a UI_UserPrivacyText component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_NonageHint2View : GComponent
    {
        public GRichTextField m_content;
        public GButton m_confirmCheckInBtn;
        public const string URL = "ui://67uj25qxx3de4a";

        public static UI_NonageHint2View CreateInstance()
        {
            return (UI_NonageHint2View)UIPackage.CreateObject("Register", "NonageHint2View");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GRichTextField)this.GetChildAt(1);
            m_confirmCheckInBtn = (GButton)this.GetChildAt(2);
        }
    }
}
