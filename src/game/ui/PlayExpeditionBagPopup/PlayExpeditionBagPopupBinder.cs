/*
 * Registers UI_PlayExpeditionBagPopupView and UI_BagItem with FairyGUI's object factory under two
 * package URLs, so that creating those package items builds these classes. When the static
 * delegate field is set, BindAll hands the call to it and skips the registration.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.PlayExpeditionBagPopup
{ 
    public class PlayExpeditionBagPopupBinder
	{
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
		public static void BindAll()
		{
			XLua.__XLua_Gen_Delegate52 a = __Hotfix0_BindAll;
			if (a != null)
			{
				a();
				return;
			}

			UIObjectFactory.SetPackageItemExtension("ui://phthc7dml3w10", () => { return FairyILRObject.Collect(new UI_PlayExpeditionBagPopupView()); });
			UIObjectFactory.SetPackageItemExtension("ui://phthc7dmwrbr2", () => { return FairyILRObject.Collect(new UI_BagItem()); });
		}

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public PlayExpeditionBagPopupBinder()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }
    }
}
