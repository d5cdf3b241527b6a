/*
 * Wraps the NonageHint popup, binding a UI_UserPrivacyText content component at child 1 and a
 * close button at child 2.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_NonageHintView : GComponent
    {
        public UI_UserPrivacyText m_content;
        public GButton m_closeBtn;
        public const string URL = "ui://67uj25qxx3de45";

        public static UI_NonageHintView CreateInstance()
        {
            return (UI_NonageHintView)UIPackage.CreateObject("Register", "NonageHintView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws InvalidCastException if child 1 was built as a plain component rather than as
            // UI_UserPrivacyText.
            m_content = (UI_UserPrivacyText)this.GetChildAt(1);
            m_closeBtn = (GButton)this.GetChildAt(2);
        }
    }
}
