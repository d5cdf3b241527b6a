/*
 * Typed wrapper for the hero skill popup; it exposes the popup's mask image and the list that
 * holds the entries.
 */
namespace game.ui.Hero
{
    public class UI_HeroSkillPopupView : FairyGUI.GComponent
    {
        public FairyGUI.GImage m_mask;
        public FairyGUI.GList m_list;
        public const string URL = "ui://rqy0qbcgs17b3e";

        public static UI_HeroSkillPopupView CreateInstance()
        {
            return (UI_HeroSkillPopupView)FairyGUI.UIPackage.CreateObject("Hero", "HeroSkillPopupView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The mask is child 0 and the list is child 2, while child 1 has no field. Inserting a
            // child before the list shifts its index and breaks the cast.
            m_mask = (FairyGUI.GImage)GetChildAt(0);
            m_list = (FairyGUI.GList)GetChildAt(2);
        }
    }
}
