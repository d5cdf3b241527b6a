/*
 * Typed wrapper for the second help view of the HangRewordPopup package; it exposes the view's
 * text field once FairyGUI has built the component from package XML.
 */
namespace game.ui.HangRewordPopup
{
    public class UI_HangRewordPopupHelp2View : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public const string URL = "ui://fwyf9ik4snapk";

        public static UI_HangRewordPopupHelp2View CreateInstance()
        {
            return (UI_HangRewordPopupHelp2View)FairyGUI.UIPackage.CreateObject("HangRewordPopup", "HangRewordPopupHelp2View");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child index 2 must be a GTextField, or this cast throws when the view is built.
            m_content = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
