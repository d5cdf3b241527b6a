/*
 * Wraps the ItemGetWayView component as a typed class exposing the item slot, its name and
 * description texts, a function list and an owned-count text. CreateInstance builds it from the
 * ItemGetWay package. ConstructFromXML lets the base build every child from the layout xml and
 * then picks five of them out by position. Each of the three methods first checks its static hook
 * delegate, and a set hook runs in place of the default body.
 */
namespace game.ui.ItemGetWay
{
    public class UI_ItemGetWayView : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_item;
        public FairyGUI.GTextField m_itemName;
        public FairyGUI.GTextField m_itemDescribe;
        public FairyGUI.GList m_funList;
        public FairyGUI.GTextField m_haveNumText;

        public const string URL = "ui://ysb27r5hki2v1";

        private static XLua.__XLua_Gen_Delegate1184 __Hotfix0_CreateInstance;

        public static UI_ItemGetWayView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1184 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // This cast succeeds only if BindAll has already registered this class for URL before
            // the call.
            return (UI_ItemGetWayView)FairyGUI.UIPackage.CreateObject("ItemGetWay", "ItemGetWayView");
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
            // Must come first, because GetChildAt can only see children that the base call has
            // created.
            base.ConstructFromXML(xml);
            // Indices are positions in the built child list; positions 0 to 3 and 7 are left
            // unnamed. If the layout is reordered, a cast throws InvalidCastException or a field
            // points at the wrong child.
            this.m_item = (FairyGUI.GComponent)this.GetChildAt(4);
            this.m_itemName = (FairyGUI.GTextField)this.GetChildAt(5);
            this.m_itemDescribe = (FairyGUI.GTextField)this.GetChildAt(6);
            this.m_funList = (FairyGUI.GList)this.GetChildAt(8);
            this.m_haveNumText = (FairyGUI.GTextField)this.GetChildAt(9);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook receives the instance during construction, before ConstructFromXML runs, so
        /// every m_ field is still null at that point.
        /// </summary>
        public UI_ItemGetWayView()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
