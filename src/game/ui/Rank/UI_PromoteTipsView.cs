/*
 * Binds a promotion tip panel to its close button, text and promote button. UIPackage.CreateObject
 * builds it and triggers ConstructFromXML, which fetches these three children by position. An
 * assigned XLua hotfix delegate takes over the matching member's C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_PromoteTipsView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_context;
        public GButton m_promoteBtn;
        public const string URL = "ui://9g77evkcj4vw1s";

        private static XLua.__XLua_Gen_Delegate1039 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_PromoteTipsView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1039 luaFunction = UI_PromoteTipsView.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_PromoteTipsView>(UIPackage.CreateObject("Rank", "PromoteTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_PromoteTipsView.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                this.m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
                // The bound children sit at positions 1, 6 and 8, with the others left unbound;
                // adding or removing any earlier child in the package shifts these indexes.
                this.m_context = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
                this.m_promoteBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(8));
            }
        }

        public UI_PromoteTipsView()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_PromoteTipsView._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
