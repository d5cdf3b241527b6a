/*
 * Shows the reward popup after a world boss fight: OnOpen splits the response's entries into a
 * currency list and an item list, two virtual lists draw them through their renderers, and a
 * victory sound plays after a delay.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using Script.core.u3d.tick;
using game.fairy;
using game.ui.Common;
using game.ui.WinPopup;

namespace game
{
	public class WorldBossWinPopupView : FairyBaseView<UI_WinPopupView, object, object>
	{
		public WorldBossWinPopupView() : base()
        {
			resPath = "ui/WinPopup";
			this.layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_2;
        }

        public static readonly string Name = typeof(WorldBossWinPopupView).FullName;

        /// <summary>
        /// Entries the switch in OnOpen routes to the currency group, sorted before display.
        /// </summary>
        private List<proto.CongratulationStruct> currentList = new List<proto.CongratulationStruct>();
		private List<proto.CongratulationStruct> itemList = new List<proto.CongratulationStruct>();
		private proto.WorldBossRewardResponse response;

		public override void Init()
        {
			WinPopupBinder.BindAll();
			InitContainer(UI_WinPopupView.CreateInstance());
			container.m_itemGetList.itemRenderer = ItemRender;
			container.m_currencyList.itemRenderer = CurrencyRender;
			showBgMaskCanClose();
        }

		public override void OnOpen(object param)
		{
			response = (proto.WorldBossRewardResponse)param;
			if (response.items != null)
			{
				for (int i = 0; i < response.items.Count; i++)
				{
					switch (response.items[i].itemId)
					{
						//货币
						case 4:
						case 3:
						case 9:
							currentList.Add(response.items[i]);
							break;
						default:
							itemList.Add(response.items[i]);
							break;
					}
				}
				currentList.Sort(Script.game.constant.SortConst.CheckItemSimpleStruct);
				// Setting numItems makes each list call its renderer once per index, reading the
				// matching list by that index.
				container.m_currencyList.numItems = currentList.Count;
				container.m_itemGetList.numItems = itemList.Count;
				container.m_battleDetailsBtn.visible = false;
			}
			// Scheduled whether or not the response held items.
			UnityTick.timer.DoOnce(600,PlaySound,0);
		}

		private void PlaySound()
        {
			XSoundManager.instance.effectPlayer.Play("audio/shengli.mp3");
		}

		private void CurrencyRender(int index, FairyGUI.GObject item)
		{
			proto.CongratulationStruct itemSimpleStruct = currentList[index];
			var ui_item = FairyILRObject.Cast<UI_Item>(item);
			ui_item.m_icon.url = UICommonUtils.GetProperty32X32Url(itemSimpleStruct.itemId);
			ui_item.m_numText.text = "" + itemSimpleStruct.itemAmount;
		}

		private void ItemRender(int index, FairyGUI.GObject item)
		{
			proto.CongratulationStruct itemSimpleStruct = itemList[index];
			// The popup's item list holds RewardItems (as WinPopupView reads it); equipment and heroes
			// are found by their bag id.
			var ui_item = FairyILRObject.Cast<UI_RewardItem>(item);
			UICommonUtils.SetRewardItem(ui_item, new NewItemModel().SetItemLocalData(itemSimpleStruct.itemId, itemSimpleStruct.itemAmount, itemSimpleStruct.bagId), false);
		}
	}
}
