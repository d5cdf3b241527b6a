/*
 * Registers factories for the Tower package's TowerView and Item URLs, so UI_TowerView and UI_Item
 * are built for them; BindAll must run before either is created.
 */
using FairyGUI;

namespace  game.ui.Tower
{
	///<summary>
	///生成代码, 禁止修改此文件
	///</summary>
	public class  TowerBinder
	{
		public static void  BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_TowerView.URL, ()=>
			{
				return FairyILRObject.Collect(new UI_TowerView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_Item.URL, ()=>
			{
				return FairyILRObject.Collect(new UI_Item());
			});
		}	
	}
}
