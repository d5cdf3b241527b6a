/*
 * Binds the Common package's AwardItem component. It holds several child views side by side: a
 * UI_BagItem2, a hero head button with a movie clip and a group, an equipment item with a group,
 * and a wing button. The component also has the m_type controller.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_AwardItem : GComponent
    {
        public Controller m_type;
        public UI_BagItem2 m_item;
        public UI_heroHeadBtn m_hero;
        public GMovieClip m_getHeroClip;
        public GGroup m_heroGroup;
        public UI_equipItem m_equipBtn;
        public GGroup m_equip;
        public UI_WingBtn m_wing;
        public const string URL = "ui://2euksgyirc3tao";

        public static UI_AwardItem CreateInstance() => 
            (UI_AwardItem) UIPackage.CreateObject("Common", "AwardItem");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // m_type is controller 0. The children below are bound at consecutive indexes 0 to 6,
            // with none skipped.
            this.m_type = base.GetControllerAt(0);
            this.m_item = (UI_BagItem2) base.GetChildAt(0);
            this.m_hero = (UI_heroHeadBtn) base.GetChildAt(1);
            this.m_getHeroClip = (GMovieClip) base.GetChildAt(2);
            // Groups count as children, so m_heroGroup and m_equip take indexes 3 and 5 between
            // the items next to them.
            this.m_heroGroup = (GGroup) base.GetChildAt(3);
            this.m_equipBtn = (UI_equipItem) base.GetChildAt(4);
            this.m_equip = (GGroup) base.GetChildAt(5);
            this.m_wing = (UI_WingBtn) base.GetChildAt(6);
        }
    }
}
