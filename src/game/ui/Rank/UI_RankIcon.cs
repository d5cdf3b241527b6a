/*
 * Binds a rank badge: a controller that selects its display, a number text and a special-icon
 * loader. It is built through UIPackage.CreateObject, which calls ConstructFromXML, and it is also
 * nested inside UI_HeroRankItem. An assigned XLua hotfix delegate replaces each C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_RankIcon : GComponent
    {
        public Controller m_c_rankNum;
        public GTextField m_num;
        public GLoader m_specialIcon;
        public const string URL = "ui://9g77evkcp0okr73o";

        private static XLua.__XLua_Gen_Delegate1040 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_RankIcon CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1040 luaFunction = UI_RankIcon.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_RankIcon>(UIPackage.CreateObject("Rank", "RankIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_RankIcon.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                this.m_c_rankNum = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
                // GetControllerAt and GetChildAt index separate lists, so both lookups start at 0
                // without clashing; here the text is child 0 and the loader is child 1.
                this.m_num = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
                this.m_specialIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(1));
            }
        }

        public UI_RankIcon()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_RankIcon._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
