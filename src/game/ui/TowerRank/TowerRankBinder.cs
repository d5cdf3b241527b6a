/*
 * Registers factories for the TowerRank package's view and item URLs, tying them to
 * UI_TowerRankView and UI_TowerRankItem; BindAll must run first.
 */
using FairyGUI;

namespace  game.ui.TowerRank
{
	///<summary>
	///生成代码, 禁止修改此文件
	///</summary>
	public class  TowerRankBinder
	{
		public static void  BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_TowerRankView.URL, ()=>
			{
				return FairyILRObject.Collect(new UI_TowerRankView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_TowerRankItem.URL, ()=>
			{
				return FairyILRObject.Collect(new UI_TowerRankItem());
			});
		}	
	}
}
