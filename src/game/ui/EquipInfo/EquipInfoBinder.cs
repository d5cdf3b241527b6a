/*
 * Registers three classes with FairyGUI's object factory, so that package items at the given URLs
 * are built as those classes. The registrations run only when the static delegate field is null;
 * if it is set, BindAll calls that delegate and registers nothing.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.EquipInfo
{
    public class EquipInfoBinder
    {
		
		private static __XLua_Gen_Delegate52 __Hotfix0_BindAll;
		public static void BindAll()
        {
			// BindAll must run before any of these items is created; otherwise FairyGUI builds a
			// plain component and the subclass field binding never runs.
			if (__Hotfix0_BindAll != null)
            {
				__Hotfix0_BindAll();
            }
			else
			{
UIObjectFactory.SetPackageItemExtension("ui://yng27lmyqqxr0", () =>
            {
                return FairyILRObject.Collect(new UI_EquipInfoView());
            });
UIObjectFactory.SetPackageItemExtension(UI_EquipInfoAttrItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_EquipInfoAttrItem());
            });
UIObjectFactory.SetPackageItemExtension(UI_DischargeEquipTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_DischargeEquipTipsView());
            });
			}
        }
    }
}
