/*
 * Wraps one ranking row from the "Rank" UI package as typed fields: a rank controller, name and
 * score text, and award widgets. CreateInstance builds the component with UIPackage.CreateObject,
 * and FairyGUI calls ConstructFromXML during that build, which looks up the controller and
 * children by position. Each member first reads its own static XLua hotfix delegate. When that
 * delegate is assigned, it runs in place of the C# body, so the field lookups below happen only on
 * the C# path.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_ArenaRankItem : GComponent
    {
        public Controller m_rankC;
        public GRichTextField m_playerName;
        public GTextField m_score;
        public GTextField m_rankName;
        public GComponent m_rankWord;
        public GComponent m_awardicon;
        public GTextField m_awardCount;
        public const string URL = "ui://9g77evkcjwca1d";

        /// <summary>
        /// Hotfix slots stay null until assigned, and every call re-reads its slot, so assigning
        /// one changes behaviour for later calls.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1033 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_ArenaRankItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1033 luaFunction = UI_ArenaRankItem.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_ArenaRankItem>(UIPackage.CreateObject("Rank", "ArenaRankItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_ArenaRankItem.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // Children are looked up by display-list position starting at 1, so child 0 stays
                // unbound; reordering or inserting children in the package shifts these indexes
                // and binds the wrong widgets.
                this.m_rankC = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
                this.m_playerName = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(1));
                this.m_score = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
                this.m_rankName = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
                this.m_rankWord = FairyILRObject.Cast<GComponent>(this.GetChildAt(4));
                this.m_awardicon = FairyILRObject.Cast<GComponent>(this.GetChildAt(5));
                this.m_awardCount = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
            }
        }

        /// <summary>
        /// The base GComponent constructor has already run here, and without a hotfix the m_ fields
        /// stay null until ConstructFromXML runs.
        /// </summary>
        public UI_ArenaRankItem()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_ArenaRankItem._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
