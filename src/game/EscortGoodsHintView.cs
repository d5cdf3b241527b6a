/*
 * Shows a popup over the escort world map whose page is chosen by the integer passed on open: 0
 * reports a finished escort's reward, 1 offers to skip the interference cooldown for a cost, 2
 * lists plunder awards and 3 presents a random event with its item requirements. OnOpen copies
 * what the page needs from DB.EscortDB into fields, fills the page and wires the three buttons.
 * The button handlers then branch on the controller's selected page rather than on the field. On
 * page 3, every way out sends the event id and time back to the server: 1,1 on confirm and 0,0 on
 * return or close.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.WorldMap;
using UnityEngine;
using XLua;

namespace game
{
	[Hotfix]
	public class EscortGoodsHintView : FairyBaseView<UI_EscortGoodsHintView, object, object>
	{
		public static readonly string Name = typeof(EscortGoodsHintView).FullName;

		/// <summary>
		/// Page index from the open parameter; when the parameter is null it keeps the value from
		/// the previous opening and the controller page is left unchanged.
		/// </summary>
		private int type;

		private EscortGetRewardResponse escortGetRewardInfo;

		private EscortBean escortCfg;

		/// <summary>
		/// Event id and time are copied from DB.EscortDB by UpdataEventView so that the close,
		/// return and confirm handlers can echo them in EscortRandomEvents.
		/// </summary>
		private int escortEventId = 0;

		private int sendEventTime = 0;

		/// <summary>
		/// Requirement rows for page 3, one per backup index, read by position in ItemTextRander.
		/// </summary>
		private List<Arg> args = new List<Arg>();
		private List<CongratulationStruct> robAwardList = new List<CongratulationStruct>();

		private class Arg
		{
			public int itemId;
			public int itemNum;
		}

		public EscortGoodsHintView()
		{
			resPath = "ui/WorldMap";
			layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_3;
		}

		public override void Init()
		{
			WorldMapBinder.BindAll();
			InitContainer(UI_EscortGoodsHintView.CreateInstance());
			// The refresh reply handled here is the one the page-1 confirm path requests.
			onCmd(CmdConst.S_EscortRefresh, S_EscortRefresh);
			showBgMask(0.8f, 0, 0, 750, 1334);
		}

		private void S_EscortRefresh(object data)
		{
			var info = (EscortRefreshResponse) data;
			// A reply with msg 1 zeroes the shared last-rob time, so the countdown the list view
			// derives from lastTimeRob plus the plunder interval is already over.
			if (info.msg == 1)
			{
				DB.EscortDB.escortWorldInfo.lastTimeRob = 0;
			}
		}

		public override void OnOpen(object param)
		{
			if (param != null)
			{
				type = System.Convert.ToInt32(param);
				// The controller page follows the type directly, so types 0–3 must match the
				// controller's page order.
				container.m_selectedIndex.selectedIndex = type;
			}

			escortCfg = DB.EscortDB.escortCfg;

			if (type == 0)
			{
				if (DB.EscortDB.escortGetRewardInfo == null)
				{
					// With no reward data, page 0 only shows a message and its text is not filled.
					Mvc.Open(MessagePopupView.Name, "缺少奖励数据。");
				}
				else
				{
					escortGetRewardInfo = DB.EscortDB.escortGetRewardInfo;
					InitRewardView();
				}
			}
			else if (type == 3)
			{
				UpdataEventView();
			}
			else if (type == 2)
			{
				UpdataRobWinView();
			}
			else if (type == 1)
			{
				UpdataJumpChillingView();
			}

			OnClick(container.m_confirmBtn.onClick, OnClickConfirmBtn);
			OnClick(container.m_returnBtn.onClick, OnClickreturnBtn);
			OnClick(container.m_closeBtn.onClick, CloseView);
		}

		private void UpdataJumpChillingView()
		{
			container.m_isJumpChillingText.text = "是否要跳过干扰冷却时间？";

			// Shows the icon and count of the first pass_interval entry; the confirm handler
			// checks the bag against that same entry.
			container.m_jumpChillingExpendText.text =
				$"[img]{UICommonUtils.GetCommonUrl(escortCfg.pass_interval[0].itemid)}[/img]{escortCfg.pass_interval[0].num}";
		}

		private void UpdataRobWinView()
		{
			robAwardList = DB.EscortDB.robAwardList;

			container.m_plunderAwardList.itemRenderer = RobAwardList;
			// With an empty list numItems is not set, so the list keeps whatever count it had
			// before.
			if (robAwardList.Count > 0)
			{
                container.m_plunderAwardList.numItems = robAwardList.Count;
			}
		}

		private void RobAwardList(int index, GObject item)
		{
			var view = FairyILRObject.Cast<UI_AwardItem>(item);
			var info = robAwardList[index];

			SetAward(view, info);
		}

		private void CloseView(EventContext context)
		{
			if (container.m_selectedIndex.selectedIndex == 3)
			{
				SocketRequests.EscortRandomEvents(escortEventId, sendEventTime, 0, 0);
			}

			Close();
		}

		private void UpdataEventView()
		{
			if (DB.EscortDB.escortEventId == 0)
			{
				Debug.LogError("没有事件id");
				return;
			}

			escortEventId = DB.EscortDB.escortEventId;
			sendEventTime = DB.EscortDB.escortEventTime;

            var config = TableManager.GetEscortRandeventData(escortEventId);
            var backup = new List<int>();
            // The last world-list entry whose id matches wins; with no match, backup stays empty
            // and no requirement rows are shown.
            for (int i = 0; i < DB.EscortDB.escortWorldInfo.list.Count; i++)
			{
				if (DB.EscortDB.escortWorldInfo.list[i].id == escortEventId)
				{
					backup = DB.EscortDB.escortWorldInfo.list[i].backup;
				}
			}

			for (int i = 0; i < backup.Count; i++)
			{
				var arg = new Arg();
				// Each backup value is an index into the event's yesprop table, e.g. backup [0, 2]
				// yields rows for yesprop[0] and yesprop[2].
				arg.itemId = config.yesprop[backup[i]].itemid;
				arg.itemNum = config.yesprop[backup[i]].num;
				args.Add(arg);
			}

			container.m_awardTextList.itemRenderer = ItemTextRander;
			container.m_eventContext.text = config.frametxt;
			container.m_awardTextList.numItems = args.Count;
		}

		private void ItemTextRander(int index, GObject item)
		{
			var view = FairyILRObject.Cast<UI_ItemContext>(item);
			var arg = args[index];
			var itemConfig = TableManager.GetItemData(arg.itemId);
			// Each row reads name (owned/required): type 3 items are counted from the equipment
			// store, all others from the bag.
			view.m_context.text = itemConfig.type == 3
				? $"{itemConfig.name}（{DB.EquipDB.GetEquipAmountByTid(arg.itemId)}/{arg.itemNum}）"
				: $"{itemConfig.name}（{DB.BagDB.GetAmountByTID(arg.itemId)}/{arg.itemNum}）";
		}

		private void OnClickreturnBtn(EventContext context)
		{
			if (container.m_selectedIndex.selectedIndex == 3)
			{
				SocketRequests.EscortRandomEvents(escortEventId, sendEventTime, 0, 0);
			}

			Close();
		}

		private void OnClickConfirmBtn(EventContext context)
		{
			if (container.m_selectedIndex.selectedIndex == 0)
			{
				Close();
			}
			else if (container.m_selectedIndex.selectedIndex == 3)
			{
				SocketRequests.EscortRandomEvents(escortEventId, sendEventTime, 1, 1);
				Close();
			}
			else if (container.m_selectedIndex.selectedIndex == 1)
            {
	            // With enough of the cost item the refresh is requested; when short, it is still
	            // requested if the cost item id is 2 and the bag holds more than the cost amount
	            // of item id 1, otherwise that item's hint popup opens. The window closes in every
	            // case.
	            var bag = DB.BagDB.GetAmountByTID(escortCfg.pass_interval[0].itemid);
	            if (bag < escortCfg.pass_interval[0].num)
	            {
		            if (escortCfg.pass_interval[0].itemid == 2 &&
		                DB.BagDB.GetAmountByTID(1) > escortCfg.pass_interval[0].num)
		            {
			            SocketRequests.EscortRefresh();
		            }
		            else
		            {
			            HintPreView.GetInstance().Show(escortCfg.pass_interval[0].itemid);
		            }
	            }
	            else
	            {
		            SocketRequests.EscortRefresh();
	            }
	            Close();
            }
			else if (container.m_selectedIndex.selectedIndex == 2)
			{
		        Close();
			}
		}

		private void InitRewardView()
		{
			var qualityConfig = TableManager.GetEscortQualityData(escortGetRewardInfo.quality);
			// An unknown quality returns early and leaves the text as it was.
			if (qualityConfig == null) return;
			
			var tinctConfig = TableManager.GetEquipQualityTinctData(qualityConfig.tinct);
			// multiple is a fraction printed as a percentage with one decimal, e.g. 0.856 gives
			// 85.6%.
			container.m_escortContext.text = "[color=" + tinctConfig.color_value + "]" + "物资" + "[/color]" +
			                                 $"[img]{UICommonUtils.GetCommonUrl(qualityConfig.icon)}[/img]"
			                                 + $"成功护送到终点！货物数量还剩[color=#B81F1D]{escortGetRewardInfo.multiple * 100:F1}%[/color]，报酬已发送至邮件，请查收";
		}

		private void AwardList(int index, GObject item)
		{
			var view = FairyILRObject.Cast<UI_AwardItem>(item);
			var info = escortGetRewardInfo.list[index];

			SetAward(view, info);
		}

		private void SetAward(UI_AwardItem view, CongratulationStruct data)
		{
			var itemData = TableManager.getData<ItemBean>("Item", data.itemId);

			// Type 3 items are set up from their bag id alone and skip the amount-based setup
			// below.
			if (itemData.type == 3)
			{
				view.m_equipBtn.data = data.bagId;
				UICommonUtils.SetAwardItem(view, data.bagId);

				return;
			}

			// Type 4 entries with a bag id get hero info for the popup, and the highlight clip is
			// shown at quality 5 or higher; they then fall through to the generic setup like other
			// items.
			if (itemData.type == 4 && data.bagId != "")
			{
				view.m_hero.data = new HeroInfoPopupView.BagHeroInfo
				{
					heroBagModel = DB.HeroDB.GetHeroBagModelByUID(data.bagId),
					type = -1
				};

				if (DB.HeroDB.GetHeroBagModelByUID(data.bagId).GetQuality() >= 5)
				{
					view.m_getHeroClip.visible = true;
				}
			}

			UICommonUtils.SetAwardItem(view, data.itemId, data.itemAmount);
		}
	}
}
