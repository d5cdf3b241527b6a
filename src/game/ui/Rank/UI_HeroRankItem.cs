/*
 * Binds a hero ranking row: a rank controller, name, fight power, title level, a head widget and a
 * nested rank icon. ConstructFromXML runs while UIPackage.CreateObject builds the row and looks
 * each part up by index. An assigned XLua hotfix delegate runs instead of the C# body of the
 * matching method.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_HeroRankItem : GComponent
    {
        public Controller m_c_rank;
        public GTextField m_playerName;
        public GTextField m_fightPower;
        public GTextField m_titleLevel;
        public GComponent m_heroHead;
        public UI_RankIcon m_rankWord;
        public const string URL = "ui://9g77evkcjwca11";

        private static XLua.__XLua_Gen_Delegate1036 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_HeroRankItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1036 luaFunction = UI_HeroRankItem.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_HeroRankItem>(UIPackage.CreateObject("Rank", "HeroRankItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_HeroRankItem.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                this.m_c_rank = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
                this.m_playerName = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
                // Position 2 is skipped, so fight power is at 3; these indexes must track the
                // child order in the package.
                this.m_fightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
                this.m_titleLevel = FairyILRObject.Cast<GTextField>(this.GetChildAt(4));
                this.m_heroHead = FairyILRObject.Cast<GComponent>(this.GetChildAt(5));
                // The rank icon is cast to UI_RankIcon, so its own controller and fields are bound
                // by its own ConstructFromXML while the package builds it.
                this.m_rankWord = FairyILRObject.Cast<UI_RankIcon>(this.GetChildAt(6));
            }
        }

        public UI_HeroRankItem()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_HeroRankItem._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
