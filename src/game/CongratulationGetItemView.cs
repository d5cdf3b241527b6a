/*
 * Lists the items a player has just received in a FairyGUI list. OnOpen stores the
 * List<ItemStruct> it is given, points the list's renderer at ItemRenderer and sets its count.
 * FairyGUI then calls ItemRenderer for each slot it draws.
 */
using System.Collections.Generic;
using game.common;
using game.fairy;
using game.ui.Common;
using game.ui.Tips;

namespace game
{
	/// <summary>
	/// 恭喜获得奖励
	/// </summary>
	public class CongratulationGetItemView : FairyBaseView<UI_CongratulationGetIconDoubleView, object, object>
	{
		public static readonly string Name = typeof (CongratulationGetItemView).FullName;

		public CongratulationGetItemView()
		{
			resPath = "ui/Tips";
			lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            layer = com.fentavan.mvc.MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			TipsBinder.BindAll();
			InitContainer(UI_CongratulationGetIconDoubleView.CreateInstance());
            showBgMaskCanClose(0.8f,0,0, 750, 1334);
		}

        /// <summary>
        /// Kept between OnOpen and the renderer callbacks, which index into it by slot.
        /// </summary>
        List<ItemStruct> list;

        override public void OnOpen(object param)
		{
            base.OnOpen(param);
            list = (List<ItemStruct>)param;
            // The renderer is assigned before numItems because setting numItems is what makes the
            // list call it for each index.
            container.m_ItemList.itemRenderer = ItemRenderer;
            container.m_ItemList.numItems = list.Count;
        }


        /// <summary>
        /// 滑动生成物体
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="item">物体</param>
        private void ItemRenderer(int index, FairyGUI.GObject item)
        {
            ItemStruct itemInfo = list[index];
     
            UI_RewardItem liTem = FairyILRObject.Cast<UI_RewardItem>(item);
            game.tab.ItemBean data = TableManager.GetItemData(itemInfo.tid);
            // The tid and count are wrapped in a new model so the shared reward-item helper can
            // fill the slot.
            UICommonUtils.SetRewardItem(liTem, new NewItemModel().SetItemLocalData(itemInfo.tid, itemInfo.count), true);
        }
    }
}
