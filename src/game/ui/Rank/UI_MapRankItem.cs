/*
 * Binds a map ranking row: a rank controller, occupation count, battle value, a head icon and an
 * occupation title. FairyGUI calls ConstructFromXML during UIPackage.CreateObject, and that method
 * reads the controller and four children by index. When a static XLua hotfix delegate is set for a
 * member, it replaces the C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_MapRankItem : GComponent
    {
        public Controller m_rankC;
        public GTextField m_occupyNum;
        public GTextField m_battleValue;
        public GComponent m_headIcon;
        public GComponent m_occupyTitle;
        public const string URL = "ui://9g77evkcx2fcr734";

        private static XLua.__XLua_Gen_Delegate1038 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_MapRankItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1038 luaFunction = UI_MapRankItem.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_MapRankItem>(UIPackage.CreateObject("Rank", "MapRankItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_MapRankItem.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // Controllers and children are indexed separately, so controller 0 and child 1 are
                // different lists.
                this.m_rankC = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
                this.m_occupyNum = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
                // Child 2 is skipped, so battle value is at 3 and the later children follow it.
                this.m_battleValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
                this.m_headIcon = FairyILRObject.Cast<GComponent>(this.GetChildAt(4));
                this.m_occupyTitle = FairyILRObject.Cast<GComponent>(this.GetChildAt(5));
            }
        }

        public UI_MapRankItem()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_MapRankItem._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
