/*
 * Registers UI_BattleArrayView with FairyGUI's object factory under its URL, so every object built
 * from that package item is created as this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArray
{
	/// <summary>
	/// BattleArray 绑定器
	/// </summary>
    public class BattleArrayBinder
    {
 
		/// <summary>
		/// 绑定所有的创建类
		/// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_BattleArrayView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BattleArrayView());
			});
		}
	}
}
