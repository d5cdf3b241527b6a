/*
 * A window-layer view that binds the EscortGoods package and builds its container; opening it
 * fills nothing and ignores its parameter.
 */
using game.fairy;
using game.model;
using game.tab;
using game.ui.EscortGoods;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using FairyGUI;

namespace game
{
	public class EscortGoodsView : FairyBaseView<UI_EscortGoodsView, object, object>
	{
		public static readonly string Name = typeof(EscortGoodsView).FullName;

		public EscortGoodsView()
		{
			resPath = "ui/EscortGoods";
			layer = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			EscortGoodsBinder.BindAll();
			InitContainer(UI_EscortGoodsView.CreateInstance());
		}

		public override void OnOpen(object param)
        {

        }
	}
}
