/*
 * Registers factory delegates so FairyGUI creates UI_MenuComboBoxView, UI_MenuBar and UI_FuncBtn
 * for their package URLs; BindAll must run before any of them is built.
 */
using FairyGUI;

namespace game.ui.MenuComboBox
{
    public class MenuComboBoxBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_MenuComboBoxView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MenuComboBoxView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MenuBar.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MenuBar());
			});
			UIObjectFactory.SetPackageItemExtension(UI_FuncBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_FuncBtn());
			});
		}
	}
}
