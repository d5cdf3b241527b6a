/*
 * Binds a "Rank" package tab button and exposes one extra controller. It is built through
 * UIPackage.CreateObject, which calls ConstructFromXML. An assigned XLua hotfix delegate runs in
 * place of each C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_RankTabBtn : GButton
    {
        public Controller m_c_isClose;
        public const string URL = "ui://9g77evkcgbyjr73f";

        private static XLua.__XLua_Gen_Delegate1041 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_RankTabBtn CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1041 luaFunction = UI_RankTabBtn.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_RankTabBtn>(UIPackage.CreateObject("Rank", "RankTabBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_RankTabBtn.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // Controller 0 is not bound here, and only the controller at index 1 is stored, so
                // the controller order in the package must keep it at that position.
                this.m_c_isClose = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            }
        }

        public UI_RankTabBtn()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_RankTabBtn._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
