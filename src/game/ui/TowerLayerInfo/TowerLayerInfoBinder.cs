/*
 * Maps the TowerLayerInfo package's view and item URLs to factories for UI_TowerLayerInfoView and
 * UI_LayerInfoItem; call BindAll before building either.
 */
using FairyGUI;

namespace  game.ui.TowerLayerInfo
{
	///<summary>
	///生成代码, 禁止修改此文件
	///</summary>
	public class  TowerLayerInfoBinder
	{
		public static void  BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_TowerLayerInfoView.URL, ()=>
			{
				return FairyILRObject.Collect(new UI_TowerLayerInfoView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_LayerInfoItem.URL, ()=>
			{
				return FairyILRObject.Collect(new UI_LayerInfoItem());
			});
		}	
	}
}
