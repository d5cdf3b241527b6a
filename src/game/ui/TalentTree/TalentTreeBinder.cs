/*
 * Registers a FairyGUI factory creator for nine TalentTree package URLs, so that components built
 * from those items are instances of the matching UI_ classes, each passed through
 * FairyILRObject.Collect. BindAll must run before any of these items is created. If it has not
 * run, the factory builds plain base components, and the field-binding ConstructFromXML overrides
 * never run. A set static delegate replaces BindAll entirely. In the constructor, the delegate
 * runs in addition to the empty body.
 */
using FairyGUI;
using UnityEngine;
using XLua;

namespace game.ui.TalentTree
{
	public class TalentTreeBinder
	{
		private static __XLua_Gen_Delegate52 __Hotfix0_BindAll;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static void BindAll()
		{
			__XLua_Gen_Delegate52 __XLua_Gen_Delegate = __Hotfix0_BindAll;
			// A non-null delegate takes over completely, and none of the registrations below run.
			if (__XLua_Gen_Delegate != null)
			{
				__XLua_Gen_Delegate();
				return;
			}
			// Each string equals the URL constant of the class it creates, for example
			// UI_TalentResetTipsView.URL. The lambda makes a fresh instance on every factory call.
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi391j7t", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TalentResetTipsView())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwk0", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TalentTreeView())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwk1", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TalentTips1View())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwk5", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TalentTips2View())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwk6", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TalentTips3View())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwk8", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TreeView())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwkl", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_SmallNodeBtn())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwkm", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_BigNodeBtn())));
			UIObjectFactory.SetPackageItemExtension("ui://8d9c9gi3mvwkn", new UIObjectFactory.GComponentCreator(() => FairyILRObject.Collect(new UI_TreeLine())));
		}

		public TalentTreeBinder()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = TalentTreeBinder._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
