/*
 * Registers the ItemGetWay view and its Item entry with FairyGUI's object factory, so that objects
 * built from these package item URLs are created as UI_ItemGetWayView and UI_Item rather than
 * plain components. BindAll has to run before either item is created.
 */
namespace game.ui.ItemGetWay
{
    public class ItemGetWayBinder
    {
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;

        public static void BindAll()
        {
            XLua.__XLua_Gen_Delegate52 func_xluagen_out;
            // The hook field is read once into a local, so the delegate that was tested is the one
            // invoked. A non-null hook replaces both registrations below.
            if ((func_xluagen_out = __Hotfix0_BindAll) != null)
            {
                func_xluagen_out( );
                return;
            }
            // Each lambda builds a fresh instance and hands it through FairyILRObject.Collect. The
            // factory receives whatever that call returns.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ItemGetWayView.URL, () => FairyILRObject.Collect(new UI_ItemGetWayView()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () => FairyILRObject.Collect(new UI_Item()));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public ItemGetWayBinder()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
