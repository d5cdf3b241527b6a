/*
 * Shows the journey pass rewards with a claim state and a progress label for each. UpdataView
 * builds one Args per ThroughReward key by comparing the key with the reached checkpoint and the
 * drawn-id list, sorts the result and feeds the virtual list. Claiming checks bag space for the
 * clicked reward, then sends every claimable id at once. The GetJourneyAward notice rebuilds the
 * view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.constant;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui;
using game.ui.CheckpointRewardListPopup;
using game.ui.Common;
using Script.game.constant;
using UnityEngine;
using UI_RewardItem = game.ui.CheckpointRewardListPopup.UI_RewardItem;

namespace game
{
	public class CheckpointRewardListPopupView : FairyBaseView<UI_CheckpointRewardListPopupView, CheckpointDB, object>
	{
		public static readonly string Name = typeof(CheckpointRewardListPopupView).FullName;
		
		public CheckpointRewardListPopupView()
		{
			resPath    = "ui/CheckpointRewardListPopup";
			lv    = MvcConst.View_Lv_2;
			layer =  MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			CheckpointRewardListPopupBinder.BindAll();
			InitContainer(UI_CheckpointRewardListPopupView.CreateInstance());
			showBgMask(0.8f, 0, 0, 750, 1334);
			// Registered once in Init, so later claim results refresh the list while the view
			// exists.
			OnMvc(NC.GetJourneyAward, GetJourneyAward);
			container.m_list.itemRenderer = AwardListRender;
			container.m_list.SetVirtual();
			container.m_closeBtn.onClick.Add(OnClickCloseBtn);
		}

		private void OnClickCloseBtn(EventContext context)
		{
			Close();
		}
		private void GetJourneyAward(object data)
		{
			UpdataView();
		}

		void AwardListRender(int index, GObject item)
		{
			UI_RewardItem itemObj = FairyILRObject.Cast<UI_RewardItem>(item);
			Args list=awardList[index];
			// Only states 0 to 2 are drawn; any other value leaves the row as it was.
			if (list.state < 0 || list.state > 2) return;

			itemObj.m_state.selectedIndex = list.state;
			
			if (list.id <= minutiaId)
			{
				// Both numbers are shown less 1000: with minutiaId 1005 and id 1003 the label
				// reads 5/3 in green, and with id 1010 it reads 5/10 plain.
				itemObj.m_progress.text = $"([color=#0E8621]{minutiaId-1000}[/color]/{list.id- 1000})";
            }
            else
            {
				itemObj.m_progress.text = $"({minutiaId - 1000}/{list.id- 1000})";
			}
			
			var throughRewardBean = TableManager.GetThroughRewardData(list.id);
			itemObj.m_num.text = throughRewardBean.Name;
			itemObj.m_getBtn.data = list.id;
			OnClick(itemObj.m_getBtn.onClick, GetAward);
			// The shared field is set before numItems, because numItems runs AwardItemListRander
			// at once for this row's items.
			awardItmeList = throughRewardBean.reward;
			itemObj.m_items.itemRenderer = AwardItemListRander;
			itemObj.m_items.numItems = awardItmeList.Count;
		}
		void AwardItemListRander(int index,GObject item)
		{
			UI_AwardItem rewardItem = FairyILRObject.Cast<UI_AwardItem>(item);
			ThroughRewardRewardBean Item= awardItmeList[index];
			UICommonUtils.SetAwardItem(rewardItem, Item.id, Item.num);
		}

		private void GetAward(EventContext context)
		{
			DotManager.PlayerDot(DotConst.newresult_getBtn);

			var tid = Convert.ToInt32(((GObject)context.sender).data);

			var isFull = false;
			var twrb   = TableManager.GetThroughRewardData(tid);

			// The bag check covers only the clicked reward's items, and any one full item stops
			// the claim.
			for (int i = 0; i < twrb.reward.Count; i++)
			{
				if (BagHelper.IsFullByTid(twrb.reward[i].id))
				{
					isFull = true;
					break;
				}
			}
            if (isFull)
            {
				Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包。");
				return;
			}
			// Every reward in state 2 is collected, so one click claims all claimable rewards, not
			// just the clicked one.
			awardIdList.Clear();
			for (int i = 0; i < awardList.Count; i++)
			{
				if (awardList[i].state==2)
					awardIdList.Add(awardList[i].id);
			}
			
			SocketRequests.AllDrawPassAward(awardIdList.ToArray());
		}

		/// <summary>
		/// 打开界面时调用
		/// </summary>
		public override void OnOpen(object param)
		{
			// Reloaded on each open; the keys set the order in which the Args list is built before
			// sorting.
			throughRewardTab = TableManager.GetTable<ThroughRewardBean>("ThroughReward");
			keys = throughRewardTab.Keys.ToList();
			UpdataView();
		}
		void UpdataView()
		{
			// Without the server's drawn-id list the view is not rebuilt and an error is logged.
			if (DB.MainDB.journeyDrawIds == null)
            {
				Debug.LogError("缺少服务器数据");
				return;
            }

			drawIds = DB.MainDB.journeyDrawIds;
			if(awardList.Count>0)
				awardList.Clear();

            // A journey id of 0 falls back to the main DB id; in both cases one is subtracted, so
            // keys at or below minutiaId count as reached.
            if (DB.MainDB.journeyInfo.minutiaId == 0)
			{
				minutiaId = DB.MainDB.minutiaId - 1;
			}
			else
			{
				minutiaId = DB.MainDB.journeyInfo.minutiaId - 1;
			}
			for (int i=0;i<keys.Count;i++)
            {
				Args id = new Args();
				id.id = keys[i];
				// Reached and already drawn gives state 0, reached and not drawn gives 2, and not
				// yet reached gives 1.
				if (keys[i] <= minutiaId&& drawIds.Contains(keys[i]))
				{
					id.state = 0;
				}
                else if (keys[i] <= minutiaId && !(drawIds.Contains(keys[i])))
				{
					id.state = 2;
				}
                else
                {
					id.state = 1;
				}
				awardList.Add(id);
			}
			awardList.Sort(SortConst.CheckPointRewardSort);

			container.m_list.numItems = awardList.Count;
		}


		/// <summary>
		/// One less than the current checkpoint id, set by UpdataView and read by the row renderer.
		/// </summary>
		private int                     minutiaId = 0;

		private List<int>				awardIdList = new List<int>();
		private List<int>				keys        = new List<int>();
		private List<int>				drawIds        = new List<int>();
        private Dictionary<int, ThroughRewardBean> throughRewardTab = new Dictionary<int, ThroughRewardBean>();
		private List<ThroughRewardRewardBean> awardItmeList = new List<ThroughRewardRewardBean>();
		private List<Args>               awardList = new List<Args>();
		/// <summary>
		/// One reward row: id is the ThroughReward key, and state is 0 for drawn, 1 for locked and
		/// 2 for claimable.
		/// </summary>
		public class Args
		{
			public int id;
			public int state;
		}
	}
}
