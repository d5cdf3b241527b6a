/*
 * Registers UI_BattleArrayUpTipView with FairyGUI's object factory, so objects built at its URL
 * are created as this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayUpTip
{
	/// <summary>
	/// 阵容升级提示 绑定器
	/// </summary>
    public class BattleArrayUpTipBinder
    {
 
		/// <summary>
		/// 绑定所有的创建类
		/// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_BattleArrayUpTipView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_BattleArrayUpTipView());
			});
		}
	}
}
