/*
 * Typed wrapper for a property container in the Hero package; it exposes only the container's
 * title text field.
 */
namespace game.ui.Hero
{
    public class UI_PropertyContainer : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://rqy0qbcge4lc1j";

        public static UI_PropertyContainer CreateInstance()
        {
            return (UI_PropertyContainer)FairyGUI.UIPackage.CreateObject("Hero", "PropertyContainer");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child index 2 must be a GTextField, or this cast throws once the base call has built
            // the children.
            m_title = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
