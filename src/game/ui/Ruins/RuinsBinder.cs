/*
 * Registers creators for the Ruins package's three classes with UIObjectFactory, keyed by each
 * class's URL. Items built from the package, including nested ones, then come out as these
 * classes.
 */
using FairyGUI;
using XLua;

namespace game.ui.Ruins
{
	/// <summary>
	/// 遗迹所有界面所关联的绑定类
	/// </summary>
	public class RuinsBinder
	{
		public static void BindAll()
		{
		    UIObjectFactory.SetPackageItemExtension(UI_RuinsView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_RuinsView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () =>
            {
				return FairyILRObject.Collect(new UI_Item());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_RuinsBattleView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_RuinsBattleView());
            });
		}
	}
}
