/*
 * Button item that shows a hero head. It has a controller for whether the item acts as an add
 * button, an inner head button, and a loader for the type icon.
 */
namespace game.ui.Hero
{
    public class UI_HeroHeadItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_isAddBtn;
        public FairyGUI.GButton m_heroHeadBtn;
        public FairyGUI.GLoader m_type;
        public const string URL = "ui://rqy0qbcg8qgi1i";

        public static UI_HeroHeadItem CreateInstance()
        {
            return (UI_HeroHeadItem)FairyGUI.UIPackage.CreateObject("Hero", "HeroHeadItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 1 is bound and index 0 is not, and the children start at index 1.
            // These indices must match the package layout.
            m_isAddBtn = GetControllerAt(1);
            m_heroHeadBtn = (FairyGUI.GButton)GetChildAt(1);
            m_type = (FairyGUI.GLoader)GetChildAt(2);
        }
    }
}
