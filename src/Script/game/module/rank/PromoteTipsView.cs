/*
 * Rank-module popup view. The constructor selects the "ui/Rank" package, the windows layer and
 * view level 2, and Init binds the rank UI classes before it creates the container.
 */
using game;
using game.constant;
using game.fairy;
using game.tab;
using game.ui.Rank;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.manager;
	namespace Script.game.module.rank
	{
			public class PromoteTipsView : FairyBaseView<UI_PromoteTipsView, object, object>
	    {



		public PromoteTipsView()
		{
			resPath = "ui/Rank";
			layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			RankBinder.BindAll();
			InitContainer(UI_PromoteTipsView.CreateInstance());
		}

		public static readonly string Name = typeof(PromoteTipsView).FullName;
	}
	}
