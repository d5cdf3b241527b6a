/*
 * Wraps a "Rank" package component that holds a single rich text field. It is built through
 * UIPackage.CreateObject, which calls ConstructFromXML to bind that field. An assigned XLua hotfix
 * delegate replaces each method's C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_Context : GComponent
    {
        public GRichTextField m_context;
        public const string URL = "ui://9g77evkcc2w51x";

        private static XLua.__XLua_Gen_Delegate1035 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_Context CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1035 luaFunction = UI_Context.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_Context>(UIPackage.CreateObject("Rank", "Context"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_Context.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // The rich text sits at child position 1, not 0; if a hotfix handles
                // ConstructFromXML, this binding and the base call are both skipped.
                this.m_context = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(1));
            }
        }

        public UI_Context()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_Context._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
