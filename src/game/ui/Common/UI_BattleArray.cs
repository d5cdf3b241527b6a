/*
 * Binds the Common package's BattleArray component. After base construction it takes, by fixed
 * index, four controllers, nine grid components, a hero list, an up-count help button and text, a
 * camp list and nine camp filter buttons. Each group of fields covers an unbroken run of child
 * indexes, and children 0, 10 and 14 are left unbound between the runs. Any change to the layout's
 * child order shifts these runs, so the casts throw or bind the wrong child.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_BattleArray : GComponent
    {
        public Controller m_draging;
        public Controller m_haveLimitUpCount;
        public Controller m_heroFilter;
        public Controller m_mode;
        public GComponent m_grid0;
        public GComponent m_grid1;
        public GComponent m_grid2;
        public GComponent m_grid3;
        public GComponent m_grid4;
        public GComponent m_grid5;
        public GComponent m_grid6;
        public GComponent m_grid7;
        public GComponent m_grid8;
        public GList m_battleArrayHeroList;
        public GButton m_upCountHelpBtn;
        public GTextField m_upCount;
        public GList m_campList;
        public GButton m_filterCampBtn0;
        public GButton m_filterCampBtn1;
        public GButton m_filterCampBtn2;
        public GButton m_filterCampBtn3;
        public GButton m_filterCampBtn4;
        public GButton m_filterCampBtn5;
        public GButton m_filterCampBtn6;
        public GButton m_filterCampBtn7;
        public GButton m_filterCampBtn8;
        public const string URL = "ui://2euksgyik6j5p6";

        public static UI_BattleArray CreateInstance() => 
            (UI_BattleArray) UIPackage.CreateObject("Common", "BattleArray");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers are indexed separately from children: m_draging, m_haveLimitUpCount,
            // m_heroFilter and m_mode are controllers 0 to 3.
            this.m_draging = base.GetControllerAt(0);
            this.m_haveLimitUpCount = base.GetControllerAt(1);
            this.m_heroFilter = base.GetControllerAt(2);
            this.m_mode = base.GetControllerAt(3);
            // The grids sit at children 1 to 9, so m_gridN is child N+1. For example, m_grid8 is
            // child 9.
            this.m_grid0 = (GComponent) base.GetChildAt(1);
            this.m_grid1 = (GComponent) base.GetChildAt(2);
            this.m_grid2 = (GComponent) base.GetChildAt(3);
            this.m_grid3 = (GComponent) base.GetChildAt(4);
            this.m_grid4 = (GComponent) base.GetChildAt(5);
            this.m_grid5 = (GComponent) base.GetChildAt(6);
            this.m_grid6 = (GComponent) base.GetChildAt(7);
            this.m_grid7 = (GComponent) base.GetChildAt(8);
            this.m_grid8 = (GComponent) base.GetChildAt(9);
            // Child 10 is skipped. The hero list, help button and count text follow at 11, 12 and
            // 13.
            this.m_battleArrayHeroList = (GList) base.GetChildAt(11);
            this.m_upCountHelpBtn = (GButton) base.GetChildAt(12);
            this.m_upCount = (GTextField) base.GetChildAt(13);
            // Child 14 is skipped, and 0xf is 15. The filter buttons start at 0x10 (16), so
            // m_filterCampBtnN is child N+16. For example, m_filterCampBtn4 is child 20 and
            // m_filterCampBtn8 is child 0x18 (24).
            this.m_campList = (GList) base.GetChildAt(0xf);
            this.m_filterCampBtn0 = (GButton) base.GetChildAt(0x10);
            this.m_filterCampBtn1 = (GButton) base.GetChildAt(0x11);
            this.m_filterCampBtn2 = (GButton) base.GetChildAt(0x12);
            this.m_filterCampBtn3 = (GButton) base.GetChildAt(0x13);
            this.m_filterCampBtn4 = (GButton) base.GetChildAt(20);
            this.m_filterCampBtn5 = (GButton) base.GetChildAt(0x15);
            this.m_filterCampBtn6 = (GButton) base.GetChildAt(0x16);
            this.m_filterCampBtn7 = (GButton) base.GetChildAt(0x17);
            this.m_filterCampBtn8 = (GButton) base.GetChildAt(0x18);
        }
    }
}
