/*
 * Runs the escort rival window: a player list from the world list and a rival list from the hater
 * list, both read from DB.EscortDB and redrawn whenever the Escort_PlayerList_Updata notification
 * arrives. A one-second timer counts down to the next allowed interference, and its text doubles
 * as the cooldown gate in OpenRob. A row's plunder button runs checks for the settlement period,
 * the cooldown and the target's protection time. If they pass, it stores the target in DB.EscortDB
 * and asks the server for its position.
 */
using System.Collections.Generic;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.common;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.WorldMap;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using XLua;

namespace game
{
	[Hotfix]
	public class EscortListView : FairyBaseView<UI_EscortListView, object, object>
	{
		public static readonly string Name = typeof(EscortListView).FullName;

		private class Arg
		{
			public string playerName;
			public string robId;
		}

		private EscortBean escortCfg;
		private EscortWorldInfoResponse escortInfo;

		private List<EscortWorldListStruct> playerList = new List<EscortWorldListStruct>();
		private List<EscortHaterStruct> enemyList = new List<EscortHaterStruct>();
		private List<CongratulationStruct> robAwardList = new List<CongratulationStruct>();
		/// <summary>
		/// Target of the most recently clicked plunder button, recovered from that button's data.
		/// </summary>
		private Arg arg;
		/// <summary>
		/// Id of the countdown loop, -1 until one has started; UpdataDownTimeText clears the loop
		/// when the wait runs out.
		/// </summary>
		private int tickId = -1;

		private EscortWorldListStruct enemyInfo;
		/// <summary>
		/// Reset on each opening so that the hater list is requested at most once per opening.
		/// </summary>
		private bool haterListRequested;

		public EscortListView()
		{
			resPath = "ui/WorldMap";
			layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			WorldMapBinder.BindAll();
			InitContainer(UI_EscortListView.CreateInstance());
			OnMvc(NC.Escort_PlayerList_Updata, Escort_PlayerList_Updata);
			// Rereads the world info and recomputes the counter and countdown, without redrawing
			// the lists.
			OnMvc(NC.Escort_Refresh_LastTimeRob, Escort_Refresh_LastTimeRob);

			container.m_playerList.itemRenderer = PlayerListRander;
			container.m_enemyList.itemRenderer = EnemyListRander;

			container.m_myEnemyTabBtn.onClick.Add(OnClickMyEnemyTabBtn);
			showBgMask(0.8f, 0, 0, 750, 1334);
		}

		private void OnClickMyEnemyTabBtn(EventContext context)
		{
			DotManager.PlayerDot(DotConst.intruderBtn);
		}

		private void Escort_Refresh_LastTimeRob(object data)
		{
			escortInfo = DB.EscortDB.escortWorldInfo;
			UpdataDownTime();
		}

		private void Escort_PlayerList_Updata(object data)
		{
			InitData();
		}

		public override void OnOpen(object param)
		{
			DB.EscortDB.isOpenEscortListView = false;
			haterListRequested = false;
			InitData();
			container.m_closeBtn.onClick.Add(Close);
			OnClick(container.m_updataBtn.onClick, OnClickUpdataBtn);
		}

		private void OnClickUpdataBtn(EventContext context)
		{
			DotManager.PlayerDot(DotConst.refresh_playerBtn);
			
			var bagAmount = DB.BagDB.GetAmountByTID(escortCfg.playersrush[0].itemid);
			// Same cost rule as skipping the cooldown: short of the item, the list is still
			// requested when the item id is 2 and the bag holds more than the cost amount of item
			// id 1; otherwise the hint popup opens.
			if (bagAmount < escortCfg.playersrush[0].num)
			{
				if (escortCfg.playersrush[0].itemid == 2 &&
				    DB.BagDB.GetAmountByTID(1) > escortCfg.playersrush[0].num)
				{
					SocketRequests.EscortWorldList(1);
				}
				else
				{
					HintPreView.GetInstance().Show(escortCfg.playersrush[0].itemid);
				}
			}
			else
			{
				SocketRequests.EscortWorldList(1);
			}
		}

		private void InitData()
		{
			escortCfg = DB.EscortDB.escortCfg;

			playerList = DB.EscortDB.playerList;
			escortInfo = DB.EscortDB.escortWorldInfo;

			// An empty rival list asks the server for one once per opening, and the list keeps its
			// previous contents until a reply arrives.
			if (DB.EscortDB.enemyList.Count > 0)
			{
				enemyList = DB.EscortDB.enemyList;
			}

			if (DB.EscortDB.enemyList.Count == 0)
			{
				if (!haterListRequested)
				{
					haterListRequested = true;
					SocketRequests.EscortHaterList();
				}
			}
			else
			{
				enemyList = DB.EscortDB.enemyList;
			}

			RanderView();
			UpdataDownTime();
		}

		private void UpdataDownTime()
		{
			// The remaining plunder count clamps at zero, e.g. plunder 5 with robTimes 2 shows 3,
			// and robTimes 6 shows 0.
			container.m_plunderNumText.text = escortInfo.robTimes < escortCfg.plunder
				? $"干扰奖励次数：{escortCfg.plunder - escortInfo.robTimes}"
				: "干扰奖励次数：0";

			container.m_nextPlunderTimeText.text = "";
			var currentTimestamp = TimeUtils.GetCurrentTimestamp();
			// lastTimeRob is in milliseconds and plunder_interval in seconds, e.g. lastTimeRob
			// 1,000,000 with an interval of 300 ends the wait at 1,300,000.
			var doLeftTimestamp = escortInfo.lastTimeRob + escortCfg.plunder_interval * 1000;

			// The loop starts only while the wait is still running; otherwise the text stays
			// empty.
			if (currentTimestamp < doLeftTimestamp)
			{
                tickId = UnityTick.timer.DoLoop(1000, UpdataDownTimeText, tickId);
            }
		}

		private void UpdataDownTimeText()
		{
			var currentTimestamp = TimeUtils.GetCurrentTimestamp();
			var downTimestamp = escortInfo.lastTimeRob + escortCfg.plunder_interval * 1000 - currentTimestamp;

			if (downTimestamp > 0)
			{
                container.m_nextPlunderTimeText.text = "下一次干扰时间：" + SetTime(downTimestamp);
			}

			// Once the wait ends, the text is emptied, which lets OpenRob pass its cooldown check,
			// and the loop stops.
			if (downTimestamp <= 0)
			{
                container.m_nextPlunderTimeText.text = "";
                UnityTick.timer.ClearTimer(tickId);
			}
		}

		private void RanderView()
		{
			container.m_playerList.numItems = playerList.Count;
			container.m_enemyList.numItems = enemyList.Count;

			container.m_updataCurrencyText.text  =
				$"[img]{UICommonUtils.GetCommonUrl(escortCfg.playersrush[0].itemid)}[/img]{escortCfg.playersrush[0].num}";
		}

		private void EnemyListRander(int index, GObject item)
		{
			var view = FairyILRObject.Cast<UI_PlayerItem>(item);
			var info = enemyList[index];

			// Quality 0 means no escort; otherwise the text shows the quality icon only when
			// status is 2.
			if (info.quality == 0)
			{
				view.m_escortStatus.text = "没有开始护送";
			}
			else
			{
				var table = TableManager.GetEscortQualityData(info.quality);
				// An unknown quality returns before the name and button are filled.
				if (table == null) return;
				
				view.m_escortStatus.text = info.status == 2
					? $"正在护送[img]{UICommonUtils.GetCommonUrl(table.icon)}[/img]"
					: "没有开始护送";
			}

			view.m_playerName.text = info.playerName;
			view.m_isEnemy.selectedIndex = 1;

			// Only rivals with status 2 get a visible plunder button.
			view.m_plunderBtn.visible = info.status == 2;
			var arg = new Arg
			{
				playerName = info.playerName,
				robId = info.id
			};

			view.m_plunderBtn.data = arg;
			view.m_plunderBtn.onClick.Add(OpenRob);
		}

		private void PlayerListRander(int index, GObject item)
		{
			var view = FairyILRObject.Cast<UI_PlayerItem>(item);
			var info = playerList[index];

			view.m_isEnemy.selectedIndex = 0;

			view.m_playerName.text = info.playerName;

			// A start time above zero, or exactly -1, marks the player as escorting.
			if (info.startTime > 0 || info.startTime == -1)
			{
				var table = TableManager.GetEscortQualityData(info.quality);
				view.m_escortStatus.text = $"正在护送[img]{UICommonUtils.GetCommonUrl(table.icon)}[/img]";
			}


			var arg = new Arg
			{
				playerName = info.playerName,
				robId = info.id
			};

			view.m_plunderBtn.data = arg;
			// The Arg carries name and id on the button, where OpenRob reads them back by casting
			// the sender's data.
			view.m_plunderBtn.onClick.Add(OpenRob);
		}

		private void OpenRob(EventContext context)
		{
			DotManager.PlayerDot(DotConst.plunderBtn);

			arg = (Arg) ((GObject) context.sender).data;


			if (DB.EscortDB.IsEscortClose())
			{
				Mvc.Open(MessagePopupView.Name, "运送物资结算时间，无法挑战。");
				return;
			}

			// A non-empty countdown text means the cooldown is running; page 1 of
			// EscortGoodsHintView offers to skip it.
			if (container.m_nextPlunderTimeText.text != "")
			{
				Mvc.Open(EscortGoodsHintView.Name, 1);
				return;
			}

			// Only targets in playerList are checked; rivals missing from it skip the protection
			// check.
			long lastTimeRob = -1;
			for (int i = 0; i < DB.EscortDB.playerList.Count; i++)
			{
				if (DB.EscortDB.playerList[i].id == arg.robId)
				{
					lastTimeRob = DB.EscortDB.playerList[i].lastTimeRob;
				}
			}

			var currentTimestamp = TimeUtils.GetCurrentTimestamp();
			// safe_time is in seconds, e.g. lastTimeRob 1,000,000 with safe_time 60 blocks the
			// target until 1,060,000.
			if (lastTimeRob != -1 && currentTimestamp < lastTimeRob + escortCfg.safe_time * 1000)
			{
				Mvc.Open(MessagePopupView.Name, "该玩家正在保护时间内。");
				return;
			}

			// The target's name, id and a non-event fight flag go into shared DB.EscortDB ahead of
			// the position request.
			DB.EscortDB.enemyName = arg.playerName;
			DB.EscortDB.robId = arg.robId;
			DB.EscortDB.isEventFight = false;
			SocketRequests.EscortGetPosition(DB.EscortDB.robId);

		}

		/// <summary>
		/// Turns milliseconds into mm:ss built from the remainder after whole hours, e.g. 65,000
		/// gives 01:05.
		/// </summary>
		private string SetTime(long downTime)
		{
			const int ONE_SECOND = 1000;
			const int ONE_MINUTE = ONE_SECOND * 60;
			const int ONE_HOUR = ONE_MINUTE * 60;
			const int ONE_DAY = ONE_HOUR * 24;
			long days = downTime / ONE_DAY;
			long hours = (downTime - days * ONE_DAY) / ONE_HOUR;
			long minutes = (downTime - days * ONE_DAY - hours * ONE_HOUR) / ONE_MINUTE;
			long seconds = (downTime - days * ONE_DAY - hours * ONE_HOUR - minutes * ONE_MINUTE) / ONE_SECOND;
			string countMinutes = minutes < 10 ? "0" + minutes : minutes + "";
			string countSeconds = seconds < 10 ? "0" + seconds : seconds + "";
			return countMinutes + ":" + countSeconds;
		}
	}
}
