/*
 * Shows the crusade camp picker. OnOpen sizes the element list from the CampTrialOpen table, and
 * ElementListItemRenderer fills each row in campArr order, with a nested reward list drawn by
 * RewardItemRenderer from the shared ctoBean field. Holding a reward for 100 ms opens an item or
 * equipment info popup. Releasing anywhere on the view cancels that timer, closes both popups and
 * keeps isOnTouch set for 200 ms, so the click that ends a long press does not open
 * CrusadeElementView. While the view is open it answers the "CrusadeViewElement" message with the
 * row for a given camp type.
 */
using FairyGUI;
using game.constant;
using game.protocol;
using game.proto;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.fairy;
using game.tab;
using game.ui.Common;
using Script.core.u3d.tick;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using game.ui.Crusade;
using Newtonsoft.Json;

namespace game
{
	public class CrusadeView : FairyBaseView<UI_CrusadeView, object, object>
	{
		private Dictionary<int, CampTrialOpenBean> campTrialOpenCfg;
		private CampTrialOpenBean ctoBean;
		/// <summary>
		/// Maps each list row to a camp type: row 0 shows type 4, row 1 shows type 3, and so on.
		/// Both the renderer and GetCrusadeViewElement index through this array, so reordering it
		/// moves rows.
		/// </summary>
		private int[] campArr = new int[] {
			4,
			3,
			5,
			1,
			2
		};
		private int onTouchTick;
		/// <summary>
		/// Set once a long-press popup has opened; ClickElementItem ignores clicks while it is
		/// true.
		/// </summary>
		private bool isOnTouch;
		public static readonly string Name = typeof(CrusadeView).FullName;

		public CrusadeView()
		{
			resPath = "ui/Crusade";
			lv = MvcConst.View_Lv_2;
			layer = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			CrusadeBinder.BindAll();
			InitContainer(UI_CrusadeView.CreateInstance());
			showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
			this.container.m_elementList.itemRenderer = ElementListItemRenderer;
			this.container.m_closeBtn.onClick.Add(OnClickCloseBtn);
			this.campTrialOpenCfg = TableManager.GetTable<CampTrialOpenBean>("CampTrialOpen");
			this.container.onTouchEnd.Add(OnTouchEnd);
		}

		/// <summary>
		/// Finds the list row for a camp type passed as text. For example, "3" sits at index 1 of
		/// campArr, so child 1 is returned; any value not in campArr returns null.
		/// </summary>
		private object GetCrusadeViewElement(object arg)
		{

			var type = XString.ToInt(arg.ToString(), -1);
			if (campArr.Contains(type))
			{
				var index = campArr.ToList().IndexOf(type);
				return container.m_elementList.GetChildAt(index);
			}
			return null;
		}

		public override void OnOpen(object param)
		{
			// The row count comes from the table, so it must not exceed campArr's five entries,
			// and every type in campArr that gets rendered needs a key in the table.
			this.container.m_elementList.numItems = this.campTrialOpenCfg.Count;
			// Registered on open and removed in OnClose, so only an open view answers this
			// message.
			MessageManager.AddListenFunc("CrusadeViewElement", GetCrusadeViewElement);
		}

		public override void OnClose()
		{
			base.OnClose();
			MessageManager.RemoveListenFunc("CrusadeViewElement");
		}

		private void OnClickCloseBtn(EventContext context)
		{
			Close();
		}

		private void ElementListItemRenderer(int index, GObject item)
		{
			UI_CrusadeElementItem vo = FairyILRObject.Cast<UI_CrusadeElementItem>(item);
			int type = this.campArr[index];
			// ctoBean must be set before awardList.numItems below, because RewardItemRenderer
			// reads it while the nested list draws.
			this.ctoBean = this.campTrialOpenCfg[type];
			vo.m_c_type.selectedIndex = ctoBean.type;
			vo.m_tipLabel.text = ctoBean.tips;
			vo.m_awardList.itemRenderer = RewardItemRenderer;
			vo.m_awardList.numItems = ctoBean.award.Count;
			vo.data = ctoBean;
			vo.onClick.Add(ClickElementItem);
		}

		private void RewardItemRenderer(int index, GObject item)
		{
			UI_RewardItem bag = FairyILRObject.Cast<UI_RewardItem>(item);
			NewItemModel itemModel = new NewItemModel().SetItemLocalData(ctoBean.award[index], 0);
			// Type 3 awards are shown as equipment forced to quality 5 in the equip icon state;
			// all other awards use the plain item layout.
			if (itemModel.type == 3)
			{
				itemModel.quality = 5;
				var equipModel = new NewEquipModel().SetEquipLocalData(itemModel.tid);
				equipModel.quality = 5;
				bag.m_type.selectedIndex = 2;
				UICommonUtils.SetNewEquipIcon(bag.m_equip, equipModel, true, true);
				bag.data = equipModel;
				// Reward rows can be reused, so the other touch-begin handler is removed before
				// the matching one is added, leaving one long-press handler per reward.
				bag.onTouchBegin.Remove(OnTouchBeginItem);
				bag.onTouchBegin.Add(OnTouchBeginEquip);
			}
			else
			{
				bag.data = DB.ItemDB.GetNewItem(ctoBean.award[index]);
				bag.onTouchBegin.Remove(OnTouchBeginEquip);
				bag.onTouchBegin.Add(OnTouchBeginItem);
				UICommonUtils.SetRewardItem(bag, itemModel, true);
			}
			bag.onTouchEnd.Add(OnTouchEndItem);
		}

		private void OnTouchEndItem(EventContext context)
		{
		}

		private void OnTouchBeginItem(EventContext context)
		{
			NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
			GObject ui = (GObject)context.sender;
			// The popup opens only if the press lasts 100 ms; OnTouchEnd clears this timer on an
			// earlier release.
			this.onTouchTick = UnityTick.timer.DoOnce(100, delegate()
			{
				this.isOnTouch = true;
				Vector2 pos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
				ItemInfoArg arg = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
				Mvc.Open(ItemInfoPopupView.Name, arg);
			}, this.onTouchTick);
		}

		private void OnTouchBeginEquip(EventContext context)
		{
			NewEquipModel itemModel = (NewEquipModel)((GObject)context.sender).data;
			this.onTouchTick = UnityTick.timer.DoOnce(100, delegate()
			{
				this.isOnTouch = true;
				Vector2 pos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
				int mode;
				// Equipment with type2 1, 2 or 3 opens the popup in mode 0, which shows a fixed
				// suit stat; anything else opens in mode 1.
				if (itemModel.type2 == 1 || itemModel.type2 == 2 || itemModel.type2 == 3)
				{
					mode = 0;
				}
				else
				{
					mode = 1;
				}
				Mvc.Open(EquipPopupView.Name, new EquipPopupView.Arg { pos = pos, itemModel = itemModel, type = ctoBean.type, mode = mode});
			}, this.onTouchTick);
		}

		private void OnTouchEnd(EventContext context)
		{
			UnityTick.timer.ClearTimer(this.onTouchTick);
			Mvc.Close(ItemInfoPopupView.Name, false);
			Mvc.Close(EquipPopupView.Name, false);
			// isOnTouch stays true for 200 ms after release, so the click fired by this same
			// release is still swallowed by ClickElementItem.
			UnityTick.timer.DoOnce(200, delegate()
			{
				this.isOnTouch = false;
			}, 0);
		}

		private void ClickElementItem(EventContext context)
		{
			if (this.isOnTouch)
			{
				return;
			}
			var config = (CampTrialOpenBean)((GObject)context.sender).data;
			Mvc.Open(CrusadeElementView.Name, new CrusadeElementView.Arg { type = config.type });
		}
	}
}
