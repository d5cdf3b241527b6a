/*
 * Registers four classes of the BattleArraySelectPopup package with FairyGUI's object factory: the
 * selectable array button, the popup view, the array item and the position item. This must run
 * before any of them is created from the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArraySelectPopup
{
	/// <summary>
	/// 阵容选择界面 绑定器
	/// </summary>
    public class BattleArraySelectPopupBinder
    {
 
		/// <summary>
		/// 绑定所有的创建类
		/// </summary>
        public static void BindAll()
        {
            // Registration order does not matter here. Each URL maps to its own creator.
            UIObjectFactory.SetPackageItemExtension(UI_BattleArrayItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BattleArrayItem());
			});
            UIObjectFactory.SetPackageItemExtension(UI_BattleArraySelectPopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BattleArraySelectPopupView());
			});
            UIObjectFactory.SetPackageItemExtension(UI_ArrayItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ArrayItem());
			});
            UIObjectFactory.SetPackageItemExtension(UI_PosItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_PosItem());
			});
		}
	}
}
