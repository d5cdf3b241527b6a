/*
 * Binds the worship rules panel to a close button and a nested UI_RuleText. UIPackage.CreateObject
 * builds the panel and calls ConstructFromXML. The nested rule text fills its own field when
 * FairyGUI builds it. An assigned XLua hotfix delegate runs instead of the C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_WorshipRuleView : GComponent
    {
        public GButton m_closeBtn;
        public UI_RuleText m_ruleText;
        public const string URL = "ui://9g77evkc723q1y";

        private static XLua.__XLua_Gen_Delegate1044 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_WorshipRuleView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1044 luaFunction = UI_WorshipRuleView.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_WorshipRuleView>(UIPackage.CreateObject("Rank", "WorshipRuleView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_WorshipRuleView.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                this.m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
                // Children 2 to 5 are skipped; the rule text at position 6 must remain a
                // UI_RuleText for this cast.
                this.m_ruleText = FairyILRObject.Cast<UI_RuleText>(this.GetChildAt(6));
            }
        }

        public UI_WorshipRuleView()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_WorshipRuleView._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
