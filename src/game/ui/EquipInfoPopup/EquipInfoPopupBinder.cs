/*
 * Registers the popup view, its frame and its property container with FairyGUI's factory by URL,
 * unless a delegate has been assigned to the static field. In that case only the delegate runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.EquipInfoPopup
{
    public class EquipInfoPopupBinder
    {
		
		private static __XLua_Gen_Delegate52 __Hotfix0_BindAll;
		public static void BindAll()
        {
			// Must run before the popup is created, because the view casts its child 0 to
			// UI_PopupFrame, and that class is registered here.
			if (__Hotfix0_BindAll != null)
            {
				__Hotfix0_BindAll();
            }
			else
			{
UIObjectFactory.SetPackageItemExtension(UI_EquipInfoPopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_EquipInfoPopupView());
            });
UIObjectFactory.SetPackageItemExtension(UI_PopupFrame.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PopupFrame());
            });
UIObjectFactory.SetPackageItemExtension(UI_PropertyContainer.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PropertyContainer());
            });
			}
        }
    }
}
