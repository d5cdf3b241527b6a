/*
 * Wraps the Journey package's powerItem as a typed list entry holding a state controller, two map
 * name texts, a typed go button, a battle value text and a head icon component. CreateInstance
 * builds it from the package, and ConstructFromXML binds the fields by child position after the
 * base has created the children. When a static hook delegate is set, it runs instead of the
 * matching method body.
 */
namespace game.ui.Journey
{
    public class UI_powerItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_state;
        public FairyGUI.GTextField m_mapName;
        public UI_GoPowerBtn m_goBtn;
        public FairyGUI.GTextField m_battleValue;
        public FairyGUI.GComponent m_headIcon;
        public FairyGUI.GTextField m_mapName_Disable;

        public const string URL = "ui://fch8vehux2fca0";

        private static XLua.__XLua_Gen_Delegate1182 __Hotfix0_CreateInstance;

        public static UI_powerItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1182 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast holds only when this type is registered with the object factory for URL.
            return (UI_powerItem)FairyGUI.UIPackage.CreateObject("Journey", "powerItem");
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
            // Must run first, because children and controllers are created by this call.
            base.ConstructFromXML(xml);
            this.m_c_state = (FairyGUI.Controller)this.GetControllerAt(0);
            this.m_mapName = (FairyGUI.GTextField)this.GetChildAt(1);
            // Child 2 must already have been built as UI_GoPowerBtn, which means that type needs
            // its own factory registration, or this cast throws.
            this.m_goBtn = (UI_GoPowerBtn)this.GetChildAt(2);
            // Positions 0, 3, 6 and 7 are left unnamed, so the bound indices are not contiguous.
            this.m_battleValue = (FairyGUI.GTextField)this.GetChildAt(4);
            this.m_headIcon = (FairyGUI.GComponent)this.GetChildAt(5);
            this.m_mapName_Disable = (FairyGUI.GTextField)this.GetChildAt(8);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook sees the instance while every field is still null.
        /// </summary>
        public UI_powerItem()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
