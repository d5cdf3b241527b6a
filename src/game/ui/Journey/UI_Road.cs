/*
 * Wraps the Journey package's Road component as a typed class exposing a single controller.
 * CreateInstance builds it from the package, and ConstructFromXML binds that controller once the
 * base has read the layout. A non-null static hook takes over each method in place of its default
 * body.
 */
namespace game.ui.Journey
{
    public class UI_Road : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_state;

        public const string URL = "ui://fch8vehux2fcaq";

        private static XLua.__XLua_Gen_Delegate1181 __Hotfix0_CreateInstance;

        public static UI_Road CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1181 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // This cast succeeds only if UI_Road is registered as the extension for URL.
            return (UI_Road)FairyGUI.UIPackage.CreateObject("Journey", "Road");
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            XLua.__XLua_Gen_Delegate1 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_ConstructFromXML) != null)
            {
                func_xluagen_out( this, xml);
                return;
            }
            base.ConstructFromXML(xml);
            // Index 0 is the first controller in the layout, counted apart from children. It
            // exists only after the base call.
            this.m_c_state = (FairyGUI.Controller)this.GetControllerAt(0);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook runs with the instance before m_c_state is bound.
        /// </summary>
        public UI_Road()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
