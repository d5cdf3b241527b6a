/*
 * Binds a rule-text component to its single rich text field. It is built by
 * UIPackage.CreateObject, which calls ConstructFromXML, and UI_WorshipRuleView nests it. An
 * assigned XLua hotfix delegate replaces each C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_RuleText : GComponent
    {
        public GRichTextField m_context;
        public const string URL = "ui://9g77evkc723q1z";

        private static XLua.__XLua_Gen_Delegate1043 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_RuleText CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1043 luaFunction = UI_RuleText.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_RuleText>(UIPackage.CreateObject("Rank", "RuleText"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_RuleText.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // The text is child 0 here, unlike UI_Context, which reads its rich text from
                // position 1.
                this.m_context = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(0));
            }
        }

        public UI_RuleText()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_RuleText._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
