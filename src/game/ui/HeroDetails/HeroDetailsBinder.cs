/*
 * Registers the HeroDetails component classes with FairyGUI, so that building their package items
 * yields these subclasses instead of the default component types.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroDetails;
using System.CodeDom.Compiler;
using XLua;
using ILRuntime.Runtime;

namespace game.ui.HeroDetails
{
    public class HeroDetailsBinder
    {
        //BindAll Method
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;


        /// <summary>
        /// This must run before any of these items is built; a set hotfix delegate replaces all
        /// three registrations.
        /// </summary>
        public static void BindAll()
        {
            var luaFunc = __Hotfix0_BindAll;
            if (luaFunc != null)
            {
                luaFunc();
                return;
            }
            // Each factory runs whenever the package builds that URL and returns a fresh instance
            // passed through FairyILRObject.Collect.
            UIObjectFactory.SetPackageItemExtension(UI_HeroDetailsView.URL, () => { return FairyILRObject.Collect(new UI_HeroDetailsView());});
            UIObjectFactory.SetPackageItemExtension(UI_EquipPosItem.URL, () => { return FairyILRObject.Collect(new UI_EquipPosItem());});
            UIObjectFactory.SetPackageItemExtension(UI_SuitItem.URL, () => { return FairyILRObject.Collect(new UI_SuitItem());});
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        public HeroDetailsBinder()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }
}
