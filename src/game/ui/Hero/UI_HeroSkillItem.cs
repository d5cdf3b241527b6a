/*
 * Typed wrapper for one hero skill entry; it exposes an active controller and the title text
 * field.
 */
namespace game.ui.Hero
{
    public class UI_HeroSkillItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_active;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://rqy0qbcgkcri48";

        public static UI_HeroSkillItem CreateInstance()
        {
            return (UI_HeroSkillItem)FairyGUI.UIPackage.CreateObject("Hero", "HeroSkillItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and child 2 are bound, and children 0 and 1 are left unbound. A type
            // mismatch at child 2 throws.
            m_active = GetControllerAt(0);
            m_title = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
