/*
 * Registers UI_FullPackagePopupView with FairyGUI's UIObjectFactory so the item at its URL is
 * built as that class. This must run before UI_FullPackagePopupView.CreateInstance. A set
 * __Hotfix0_BindAll hook replaces the registration entirely.
 */
using FairyGUI;

namespace game.ui.FullPackagePopup
{
    public class FullPackagePopupBinder
    {
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static void BindAll()
        {
            
        if (__Hotfix0_BindAll != null)
        {
            __Hotfix0_BindAll.Invoke();
            return;
        }
        UIObjectFactory.SetPackageItemExtension(UI_FullPackagePopupView.URL, () =>
        {
            return FairyILRObject.Collect(new UI_FullPackagePopupView());
        });
        }

        public FullPackagePopupBinder()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }
    }
}
