/*
 * Registers FairyGUI factories so that each listed smelter package item is created as its matching
 * UI class, and passes each new instance through FairyILRObject.Collect before returning it.
 */
namespace game.ui.Smelter
{
	/// <summary>
	/// 熔炼
	/// </summary>
	public class SmelterBinder
	{
		/// <summary>
		/// Call this before any of these package items are created, because FairyGUI applies an
		/// extension only to objects built after it is registered.
		/// </summary>
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SmelterEquipBtn.URL, () => { return FairyILRObject.Collect(new UI_SmelterEquipBtn()); });
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SmelterHero.URL, () => { return FairyILRObject.Collect(new UI_SmelterHero()); });
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SmelterFaildTipsView.URL, () => { return FairyILRObject.Collect(new UI_SmelterFaildTipsView()); });
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SmelterView.URL, () => { return FairyILRObject.Collect(new UI_SmelterView()); });
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SmelterEquip.URL, () => { return FairyILRObject.Collect(new UI_SmelterEquip()); });
		}
	}
}
