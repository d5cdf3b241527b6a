/*
 * Registers UI_BattleArrayMultipleView with FairyGUI's object factory, so objects built at its URL
 * are created as this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayMultiple
{
	/// <summary>
	/// BattleArrayMultiple 绑定器
	/// </summary>
    public class BattleArrayMultipleBinder
    {
 
		/// <summary>
		/// 绑定所有的创建类
		/// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_BattleArrayMultipleView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BattleArrayMultipleView());
			});
		}
	}
}
