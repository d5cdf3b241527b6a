/*
 * Wraps the Item component of the ItemGetWay package as a typed class whose text field and button
 * are reachable by name. CreateInstance asks the package to build the component, and FairyGUI then
 * calls ConstructFromXML, which binds the fields by child position. Each method first hands
 * control to its static hook delegate when one is set, skipping the default body.
 */
namespace game.ui.ItemGetWay
{
    public class UI_Item : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public FairyGUI.GButton m_goBtn;

        public const string URL = "ui://ysb27r5hki2v2";

        private static XLua.__XLua_Gen_Delegate1183 __Hotfix0_CreateInstance;

        public static UI_Item CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1183 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast holds only after BindAll has mapped URL to this class. Otherwise the
            // package returns a plain GComponent and the cast throws InvalidCastException.
            return (UI_Item)FairyGUI.UIPackage.CreateObject("ItemGetWay", "Item");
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
            // Children exist only once the base call has built them from xml. Positions 0 and 1
            // stay unnamed, and a layout that reorders children makes these casts throw or bind
            // the wrong child.
            base.ConstructFromXML(xml);
            this.m_content = (FairyGUI.GTextField)this.GetChildAt(2);
            this.m_goBtn = (FairyGUI.GButton)this.GetChildAt(3);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public UI_Item()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
