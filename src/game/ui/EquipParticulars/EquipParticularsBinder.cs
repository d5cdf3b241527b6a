/*
 * Registers UI_EquipParticularsView as the class FairyGUI instantiates for its package item URL.
 */
namespace game.ui.EquipParticulars {
	public class EquipParticularsBinder {
		/// <summary>
		/// 绑定界面所使用的组件
		/// </summary>
		public static void BindAll() {
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EquipParticularsView.URL, typeof(UI_EquipParticularsView));
		}
	}
}
