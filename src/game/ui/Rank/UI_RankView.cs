/*
 * Binds the main ranking screen: four controllers that switch modules, hero tabs, setting mode and
 * activity state, plus tab buttons, rank lists, awards and action buttons. UIPackage.CreateObject
 * builds the screen and calls ConstructFromXML, which fills every field by controller or child
 * index. Three fields are typed as other classes in this namespace (UI_RankTabBtn and
 * UI_HeroRankItem), so their own fields are bound when FairyGUI builds them as children. When an
 * XLua hotfix delegate is assigned, it replaces the matching member's C# body, including the base
 * ConstructFromXML call.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_RankView : GComponent
    {
        public Controller m_moduleTab;
        public Controller m_heroTab;
        public Controller m_isSettingHeroTopTab;
        public Controller m_haveHeroActivity;
        public GTextField m_time;
        public UI_RankTabBtn m_heroRankTabBtn;
        public UI_RankTabBtn m_equipRankTabBtn;
        public UI_RankTabBtn m_arenaModuleTab;
        public GButton m_setHeroTypeTopBtn;
        public GTextField m_bottomTip;
        public GButton m_heroTypeTab0;
        public GButton m_heroTypeTab1;
        public GButton m_heroTypeTab2;
        public GButton m_heroTypeTab3;
        public GButton m_heroTypeTab4;
        public GList m_heroRankList;
        public UI_HeroRankItem m_selfHero;
        public GComponent m_heroRankAward1;
        public GComponent m_heroRankAward2;
        public GComponent m_heroRankAward3;
        public GButton m_achieveBtn;
        public GList m_heroTypeList;
        public GButton m_confirmHeroTypeSettingBtn;
        public GList m_equipRankList;
        public GButton m_arenaTab;
        public GList m_arenaRankList;
        public GButton m_closeBtn;
        public GButton m_worshipBtn;
        public GImage m_worshipRed;
        public const string URL = "ui://9g77evkcjwca1";

        /// <summary>
        /// Each static slot is read on every call, so assigning or clearing one takes effect from
        /// the next call.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1042 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_RankView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1042 luaFunction = UI_RankView.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_RankView>(UIPackage.CreateObject("Rank", "RankView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_RankView.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // The four controllers occupy indexes 0 to 3 in declaration order; their positions
                // in the package must match.
                this.m_moduleTab = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
                this.m_heroTab = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
                this.m_isSettingHeroTopTab = FairyILRObject.Cast<Controller>(this.GetControllerAt(2));
                this.m_haveHeroActivity = FairyILRObject.Cast<Controller>(this.GetControllerAt(3));
                // Child lookups start at 5, so children 0 to 4 are unbound; every index below
                // assumes the package's current child order.
                this.m_time = FairyILRObject.Cast<GTextField>(this.GetChildAt(5));
                // The three module tabs are UI_RankTabBtn instances, each exposing its own
                // m_c_isClose controller.
                this.m_heroRankTabBtn = FairyILRObject.Cast<UI_RankTabBtn>(this.GetChildAt(6));
                this.m_equipRankTabBtn = FairyILRObject.Cast<UI_RankTabBtn>(this.GetChildAt(7));
                this.m_arenaModuleTab = FairyILRObject.Cast<UI_RankTabBtn>(this.GetChildAt(8));
                // Positions 9 to 13 are skipped between the module tabs and the set-top button.
                this.m_setHeroTypeTopBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(14));
                this.m_bottomTip = FairyILRObject.Cast<GTextField>(this.GetChildAt(15));
                // The five hero-type tabs are consecutive children 16 to 20, so tab n is child 16
                // + n; for example, tab 3 is child 19.
                this.m_heroTypeTab0 = FairyILRObject.Cast<GButton>(this.GetChildAt(16));
                this.m_heroTypeTab1 = FairyILRObject.Cast<GButton>(this.GetChildAt(17));
                this.m_heroTypeTab2 = FairyILRObject.Cast<GButton>(this.GetChildAt(18));
                this.m_heroTypeTab3 = FairyILRObject.Cast<GButton>(this.GetChildAt(19));
                this.m_heroTypeTab4 = FairyILRObject.Cast<GButton>(this.GetChildAt(20));
                this.m_heroRankList = FairyILRObject.Cast<GList>(this.GetChildAt(21));
                // The player's own entry is a UI_HeroRankItem outside the list, with its
                // sub-fields bound by that class.
                this.m_selfHero = FairyILRObject.Cast<UI_HeroRankItem>(this.GetChildAt(22));
                // Positions 23 to 27 are skipped before the three award slots at 28, 29 and 30.
                this.m_heroRankAward1 = FairyILRObject.Cast<GComponent>(this.GetChildAt(28));
                this.m_heroRankAward2 = FairyILRObject.Cast<GComponent>(this.GetChildAt(29));
                this.m_heroRankAward3 = FairyILRObject.Cast<GComponent>(this.GetChildAt(30));
                this.m_achieveBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(31));
                // Child 32 is skipped between the achieve button and the hero-type list.
                this.m_heroTypeList = FairyILRObject.Cast<GList>(this.GetChildAt(33));
                this.m_confirmHeroTypeSettingBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(34));
                // Positions 35 to 40 are skipped before the equipment list, and 42 before the
                // arena tab.
                this.m_equipRankList = FairyILRObject.Cast<GList>(this.GetChildAt(41));
                this.m_arenaTab = FairyILRObject.Cast<GButton>(this.GetChildAt(43));
                this.m_arenaRankList = FairyILRObject.Cast<GList>(this.GetChildAt(44));
                // Positions 45 to 51 are skipped; the close, worship and worship-red children are
                // the last three bound, at 52 to 54.
                this.m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(52));
                this.m_worshipBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(53));
                this.m_worshipRed = FairyILRObject.Cast<GImage>(this.GetChildAt(54));
            }
        }

        /// <summary>
        /// When the hotfix is unset, construction adds nothing and every m_ field stays null until
        /// ConstructFromXML runs.
        /// </summary>
        public UI_RankView()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_RankView._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
