/*
 * Wraps the Journey package's MapLeftArrowBtn as a GButton subclass exposing one extra controller.
 * CreateInstance builds the button from the package, and ConstructFromXML binds m_c_red after the
 * base has read the layout. A non-null static hook replaces each method's default body.
 */
namespace game.ui.Journey
{
    public class UI_MapLeftArrowBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_c_red;

        public const string URL = "ui://fch8vehux2fcc3";

        private static XLua.__XLua_Gen_Delegate1174 __Hotfix0_CreateInstance;

        public static UI_MapLeftArrowBtn CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1174 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast throws InvalidCastException unless this class is registered for URL in the
            // object factory.
            return (UI_MapLeftArrowBtn)FairyGUI.UIPackage.CreateObject("Journey", "MapLeftArrowBtn");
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
            // Index 1 is bound, and controller 0 is left to the base button. If the controller
            // order in the layout changes, this field would refer to a different controller.
            this.m_c_red = (FairyGUI.Controller)this.GetControllerAt(1);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// When the hook is set, it is called with the new instance. Otherwise the constructor adds
        /// nothing to GButton's.
        /// </summary>
        public UI_MapLeftArrowBtn()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
