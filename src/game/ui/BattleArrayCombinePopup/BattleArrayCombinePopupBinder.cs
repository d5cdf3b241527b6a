/*
 * Registers three classes of the BattleArrayCombinePopup package with FairyGUI's object factory:
 * the popup view and its two list item types. BindAll has to run before any of their
 * CreateInstance calls, or the objects the package creates would not be of these classes.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayCombinePopup
{
	/// <summary>
	/// BattleArrayCombine 绑定器
	/// </summary>
    public class BattleArrayCombinePopupBinder
    {
 
		/// <summary>
		/// 绑定所有的创建类
		/// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_BattleArrayCombinePopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BattleArrayCombinePopupView());
			});
            // Each lambda runs once for every object the package creates at that URL.
            UIObjectFactory.SetPackageItemExtension(UI_DetailItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_DetailItem());
			});
            UIObjectFactory.SetPackageItemExtension(UI_AddItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_AddItem());
			});
		}
	}
}
