/*
 * Shows the rewards of a crusade stronghold, ordered by priority, as a list of item cells. OnOpen
 * takes an Arg with the stronghold bean, a times count and the award list. RefreshView fills the
 * tips label, sorts that list in place and sets numItems, which makes AwardItemRenderer draw each
 * cell. Pressing a cell starts a 100 ms timer that opens an item or equipment detail popup.
 * Releasing the touch anywhere on the view cancels the timer and closes both popups. Confirm
 * closes this view and reopens CrusadeView.
 */
using System.Collections.Generic;
using game.tab;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.proto;
using game.ui.Crusade;
using game.ui.Common;
using Script.core.u3d.tick;
using UnityEngine;

namespace game
{
	public class CrusadeAwardView : FairyBaseView<UI_CrusadeAwardView, object, object>
	{
		// 视图配置
		public class Arg
		{
			/// <summary>
			/// ctbean gives the layer number and the drop_reward and reward ids used for ordering;
			/// times fills the label; awardList is sorted in place.
			/// </summary>
			public CampTrialBean ctbean;
			public int times;
			public List<ItemStruct> awardList;
		}

		public static readonly string Name = typeof(CrusadeAwardView).FullName;

		private int crusadeLayer;
		/// <summary>
		/// Id of the pending long-press timer. It is passed back to DoOnce and cleared in
		/// OnTouchEnd.
		/// </summary>
		private int onTouchTick;
		private bool isOnTouch;

		// 当前据点显示的奖励。
		private Arg arg;

		public CrusadeAwardView()
		{
			this.resPath = "ui/Crusade";
			this.lv = MvcConst.View_Lv_2;
			this.layer = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			CrusadeBinder.BindAll();
			this.InitContainer(UI_CrusadeAwardView.CreateInstance());
			this.showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
			container.m_confirmBtn.onClick.Add(OnClickCloseBtn);
			container.m_awardList.itemRenderer = AwardItemRenderer;
			// Touch end is caught on the whole container, so releasing anywhere cancels a pending
			// popup.
			container.onTouchEnd.Add(OnTouchEnd);
		}

		// 打开界面时委托。
		public override void OnOpen(object param)
		{
			this.arg = (Arg) param;
			if (arg == null)
			{
				arg = new Arg();
			}

			RefreshView();
		}

		// 点击返回按钮时委托。
		private void OnClickCloseBtn(EventContext context)
		{
			Close();
			Mvc.Open(CrusadeView.Name, null);
		}

		// 刷新界面。
		private void RefreshView()
		{
			{
				container.m_tipsLabel
					.asTextField.SetVar("lv", arg.ctbean.layers.ToString());
				// Both variables are set before FlushVars applies them to the label text.
				container.m_tipsLabel
					.asTextField.SetVar("times", arg.times.ToString())
					.FlushVars();


				var firstShowList = new List<int>();
				var secShowList = new List<int>();

				// 统计第一显示列表。
				foreach (var a in arg.ctbean.drop_reward)
				{
					firstShowList.Add(a.itemid);
				}

				// 统计第二显示列表。
				foreach (var a in arg.ctbean.reward)
				{
					secShowList.Add(a.itemid);
				}

				// 排序奖励列表。
				arg.awardList.Sort(delegate(ItemStruct a, ItemStruct b)
				{
					// A优先级。
					int aRet = 0;
					int bRet = 0;

					if (firstShowList.Contains(a.itemId))
					{
						aRet += 10000;
					}
					else if (secShowList.Contains(a.itemId))
					{
						aRet += 1000;
					}
					else if (a.itemId == 2 || a.itemId == 2002)
					{
						aRet += 100;
					}

					// B优先级。
					if (firstShowList.Contains(b.itemId))
					{
						bRet += 10000;
					}
					else if (secShowList.Contains(b.itemId))
					{
						bRet += 1000;
					}
					else if (b.itemId == 2 || b.itemId == 2002)
					{
						bRet += 100;
					}

					// 处理排序方法。
					if (aRet > bRet)
					{
                        return -1;
					}
					else if (aRet == bRet)
					{
						return 0;
					}
					else
					{
						return 1;
					}
				});
			}

			container.m_awardList.numItems = arg.awardList.Count;
		}

		// 渲染Cell时委托。
		private void AwardItemRenderer(int index, GObject item)
		{
			UI_RewardItem UI_item = FairyILRObject.Cast<UI_RewardItem>(item);
			ItemStruct itemStruct = arg.awardList[index];
			// 创建物品结构队列。
			NewItemModel itemModel = new NewItemModel().SetItemLocalData(itemStruct.itemId, itemStruct.itemAmount, "");
			UICommonUtils.SetRewardItem(UI_item, itemModel, false);
			//如果是装备扣就设置装备容器
			if (itemModel.type == 3)
			{
				var equipModel = DB.NewEquipDB.GetEquip(itemStruct.bagId);
				UI_item.m_type.selectedIndex = 2;
				UICommonUtils.SetNewEquipIcon(UI_item.m_equip, equipModel, true, true);
				UI_item.data = equipModel;
				// The other touch handler is removed first, so a reused cell never holds both
				// handlers.
				UI_item.onTouchBegin.Remove(OnTouchBeginItem);
				UI_item.onTouchBegin.Add(OnTouchBeginEquip);
			}
			else
			{
				UICommonUtils.SetRewardItem(UI_item, itemModel, true);
				NewItemModel _itemModel = DB.ItemDB.GetNewItem(itemStruct.itemId);
				// The cell's data is the DB item model, not the local one built above;
				// OnTouchBeginItem reads it back.
				UI_item.data = _itemModel;
				UI_item.onTouchBegin.Remove(OnTouchBeginEquip);
				UI_item.onTouchBegin.Add(OnTouchBeginItem);
			}
		}

		// 触碰显示物品详情时委托。
		private void OnTouchBeginItem(EventContext context)
		{
			NewItemModel itemModel = (NewItemModel) ((GObject) context.sender).data;
			GObject ui = (GObject) context.sender;

			// The popup opens only if the touch lasts 100 ms, because OnTouchEnd clears this
			// timer. The popup is placed at the cell's position in root coordinates.
			onTouchTick = UnityTick.timer.DoOnce(100, delegate()
			{
				Vector2 a = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
				ItemInfoArg arg = new ItemInfoArg(itemModel,
					UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position)
				);
				Mvc.Open(ItemInfoPopupView.Name, arg);
			}, onTouchTick);
		}

		// 触碰显示物品详情时委托。
		private void OnTouchBeginEquip(EventContext context)
		{
			GObject view = (GObject) context.sender;
			NewEquipModel itemModel = (NewEquipModel) ((GObject) context.sender).data;

			onTouchTick = UnityTick.timer.DoOnce(100, delegate()
			{
				Vector2 a = UIManager.instance.Root.WorldToLocal(view.displayObject.gameObject.transform.position);
				Mvc.Open(game.module.EquipFitter.EquipFitterPopupView.Name,
					new game.module.EquipFitter.EquipFitterPopupView.Arg
					{
						data = itemModel,
						pos = a,
					});
			}, onTouchTick);
		}

		// 当触碰结束时委托。
		private void OnTouchEnd(EventContext context)
		{
			// Both popups are closed because either kind may have been opened.
			UnityTick.timer.ClearTimer(onTouchTick);
			Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(game.module.EquipFitter.EquipFitterPopupView.Name, false);

			// 延迟0.2秒恢复触碰动作。
			UnityTick.timer.DoOnce(200, delegate()
			{
				isOnTouch = false;
			});
		}
	}
}
