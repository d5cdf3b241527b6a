/*
 * Wraps the Journey package's MapDetailView as a typed class holding two controllers, two nested
 * info panels, two buttons and a tips text. CreateInstance builds it from the package, and
 * ConstructFromXML binds the fields after the base has built the children. The nested panels are
 * typed as UI_MapPassInfo and UI_MapOccupyInfo, so building this view also runs their own
 * ConstructFromXML. A non-null static hook replaces the matching method body.
 */
namespace game.ui.Journey
{
    public class UI_MapDetailView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_type;
        public FairyGUI.Controller m_c_state;
        public UI_MapPassInfo m_mapPassInfo;
        public UI_MapOccupyInfo m_occupyInfo;
        public FairyGUI.GButton m_incomeBtn;
        public FairyGUI.GButton m_passInfoBtn;
        public FairyGUI.GTextField m_tips;

        public const string URL = "ui://fch8vehux2fc9s";

        private static XLua.__XLua_Gen_Delegate1173 __Hotfix0_CreateInstance;

        public static UI_MapDetailView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1173 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast holds only when this type is the registered factory extension for URL.
            return (UI_MapDetailView)FairyGUI.UIPackage.CreateObject("Journey", "MapDetailView");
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
            // Controllers are indexed in their own list, separate from children. Index 0 here is
            // not child 0.
            this.m_c_type = (FairyGUI.Controller)this.GetControllerAt(0);
            this.m_c_state = (FairyGUI.Controller)this.GetControllerAt(1);
            // These casts need children 6 and 7 to have been created as those classes, which
            // requires both types to be registered with the object factory before this view is
            // built. Positions 0 to 5 are left unnamed.
            this.m_mapPassInfo = (UI_MapPassInfo)this.GetChildAt(6);
            this.m_occupyInfo = (UI_MapOccupyInfo)this.GetChildAt(7);
            this.m_incomeBtn = (FairyGUI.GButton)this.GetChildAt(8);
            this.m_passInfoBtn = (FairyGUI.GButton)this.GetChildAt(9);
            this.m_tips = (FairyGUI.GTextField)this.GetChildAt(10);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The optional hook receives this instance once base construction is done. No field is
        /// bound yet.
        /// </summary>
        public UI_MapDetailView()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
