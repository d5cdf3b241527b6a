/*
 * Maps one FairyGUI package URL to UI_SmithyView so objects created from it get that class;
 * BindAll must run before such objects are created, and an installed delegate replaces its whole
 * body.
 */
using FairyGUI;
using UnityEngine;

namespace game.ui.Smithy
{
	public class SmithyBinder
	{
		private static global::XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;

		public static void BindAll()
		{
			global::XLua.__XLua_Gen_Delegate52 _hotfix0_ = SmithyBinder.__Hotfix0_BindAll;
			if (_hotfix0_ != null)
			{
				_hotfix0_();
				return;
			}
			UIObjectFactory.SetPackageItemExtension("ui://sqej6mc1cvbz0", () => {
				return FairyILRObject.Collect(new UI_SmithyView());
			});
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public SmithyBinder()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = SmithyBinder._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}
