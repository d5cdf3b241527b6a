/*
 * Wraps the Journey package's MapRightArrowBtn as a GButton subclass with one extra controller,
 * built the same way as the left arrow button. CreateInstance creates it from the package, and
 * ConstructFromXML binds the controller after the base has read the layout. A non-null static hook
 * runs in place of each default body.
 */
namespace game.ui.Journey
{
    public class UI_MapRightArrowBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_c_red;

        public const string URL = "ui://fch8vehux2fc9h";

        private static XLua.__XLua_Gen_Delegate1177 __Hotfix0_CreateInstance;

        public static UI_MapRightArrowBtn CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1177 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast succeeds only when this class is the registered extension for URL.
            return (UI_MapRightArrowBtn)FairyGUI.UIPackage.CreateObject("Journey", "MapRightArrowBtn");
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
            // Controller 1 is bound and controller 0 is left unnamed. The index counts controllers
            // only, not children.
            this.m_c_red = (FairyGUI.Controller)this.GetControllerAt(1);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// With no hook installed, the constructor does nothing beyond GButton's own construction.
        /// </summary>
        public UI_MapRightArrowBtn()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
