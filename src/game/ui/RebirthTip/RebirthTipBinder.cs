/*
 * Registers one FairyGUI package-item creator so that UI_RebirthTipView is built for that item. A
 * non-null static delegate replaces BindAll entirely, and the constructor only forwards to its own
 * delegate when one is set.
 */
using UnityEngine;

namespace game.ui.RebirthTip
{
    public class RebirthTipBinder
    {
        #region Override Function Delegate
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        #endregion
        public static void BindAll()
        {
            if (__Hotfix0_BindAll != null)
            {
                __Hotfix0_BindAll();
                return;
            }

            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://ss5couycffau0", () => FairyILRObject.Collect(new game.ui.RebirthTip.UI_RebirthTipView()));
        }

        public RebirthTipBinder()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }
    }
}
