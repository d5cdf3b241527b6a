/*
 * Typed wrapper for the first help view of the HangRewordPopup package; it exposes the view's text
 * field once FairyGUI has built the component from package XML.
 */
namespace game.ui.HangRewordPopup
{
    public class UI_HangRewordPopupHelp1View : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public const string URL = "ui://fwyf9ik4snapj";

        public static UI_HangRewordPopupHelp1View CreateInstance()
        {
            return (UI_HangRewordPopupHelp1View)FairyGUI.UIPackage.CreateObject("HangRewordPopup", "HangRewordPopupHelp1View");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child index 2 must be a GTextField, or this cast throws when the view is built.
            m_content = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
