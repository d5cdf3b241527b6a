/*
 * Wraps the Journey package's OccupyQueryView as a typed component exposing two buttons and a
 * list. CreateInstance builds it from the package, and ConstructFromXML binds three children by
 * position after the base has built them from xml. Each method defers to its static hook delegate
 * when one is set.
 */
namespace game.ui.Journey
{
    public class UI_OccupyQueryView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_noneCheck;
        public FairyGUI.GButton m_hostileCheck;
        public FairyGUI.GList m_powerList;

        public const string URL = "ui://fch8vehux2fc9y";

        private static XLua.__XLua_Gen_Delegate1180 __Hotfix0_CreateInstance;

        public static UI_OccupyQueryView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1180 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast depends on URL being registered with this class in the object factory.
            return (UI_OccupyQueryView)FairyGUI.UIPackage.CreateObject("Journey", "OccupyQueryView");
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
            // Without this call first, the child list would be empty and GetChildAt could not find
            // these indices.
            base.ConstructFromXML(xml);
            // Positions 0 to 3 and 6 are left unnamed. Both buttons are cast to GButton, so the
            // layout must create buttons at 4 and 5.
            this.m_noneCheck = (FairyGUI.GButton)this.GetChildAt(4);
            this.m_hostileCheck = (FairyGUI.GButton)this.GetChildAt(5);
            this.m_powerList = (FairyGUI.GList)this.GetChildAt(7);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook gets the new instance while all three fields are still null.
        /// </summary>
        public UI_OccupyQueryView()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
