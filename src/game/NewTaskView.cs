/*
 * Runs the task window's four tabs: main (0), daily (1), achievement (2) and occupy (3). The flow
 * is a round trip to the server. Changing the tab sends that tab's list request. The matching
 * server command calls a Refresh* handler, which stores the response in fields. That handler sets
 * a list's numItems, which makes the item renderers read those fields. Claiming a reward or
 * opening a chest leads to OnMissionGetReward, which requests the current tab again, so the panel
 * redraws from fresh server data. The needAddUpEvent flag keeps these automatic requests from
 * sending tab analytics events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.module.task;
using game.protocol;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.Task;
using Script.game.constant;

namespace game
{
	public class NewTaskView : FairyBaseView<UI_NewTaskView, object, object>
	{
		/// <summary>
		/// Used as the view key for Mvc and passed to ViewControlUtils.OpenView as the source view
		/// when a task jumps elsewhere.
		/// </summary>
		public static readonly string Name = typeof(NewTaskView).FullName;

		/// <summary>
		/// Sorts by status in descending order, so rows with a higher numeric status come first;
		/// rows with equal status keep no guaranteed order, because List.Sort is not stable.
		/// </summary>
		public static readonly Comparison<MissionStruct> CompareTask = (a, b) =>
		{
			return b.status.CompareTo(a.status);
		};

		private Arg arg;
		/// <summary>
		/// Mission id whose daily rewards DailyAwardRenderer reads; each daily row overwrites it
		/// just before filling its own reward list.
		/// </summary>
		private int dailyTaskAwardId;
		private int achieveTaskAwardId;
		private int occupyTaskAwardId;

		private MissionStruct mainTask = null;
		private List<MissionStruct> dailyTaskList = new List<MissionStruct>();
		/// <summary>
		/// Ids of the daily liveness chests already opened, replaced by each daily list response.
		/// </summary>
		private List<int> hasDrawBoxIds = new List<int>();
		private List<int> hasDrawVipRewardIds = new List<int>();
		private List<MissionStruct> achieveTaskList;
		private List<MissionStruct> occupyTaskList;

		/// <summary>
		/// Daily reward lists keyed by mission id; a daily row without an entry here shows no
		/// reward items.
		/// </summary>
		private Dictionary<int, List<tab.DailyTasksrewardRewardBean>> _dailyTaskAwardDic = new Dictionary<int, List<tab.DailyTasksrewardRewardBean>>();
		/// <summary>
		/// Table rows of type 1, one per liveness chest, in table key order; a chest unlocks once
		/// its active value is at or below liveness.
		/// </summary>
		private List<ActiverewardBean> _activerewardLvDic;
		/// <summary>
		/// The one Activereward row whose type is not 1 (the weekly chest); if several such rows
		/// exist, the last one enumerated wins.
		/// </summary>
		private ActiverewardBean weekAwardBean;
		private DailyTasksBean dailyTaskCfg;
		private AchievementMapBean occupyTaskCfg;
		private MianTasksBean achieveTaskCfg;

		/// <summary>
		/// Daily active points from the latest daily response, used by BoxRenderer and
		/// SetDailyRedPoint.
		/// </summary>
		private int liveness;
		private List<Main0TasksRewardBean> mainTaskAwardList = new List<Main0TasksRewardBean>();
		/// <summary>
		/// False until the first tab change after opening, so the tab selected on open sends no
		/// analytics event.
		/// </summary>
		private bool needAddUpEvent;

		public NewTaskView()
		{
			this.resPath = "ui/Task";
			this.layer = MvcConst.Windows_Layer;
			this.lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			// Binding must run before CreateInstance so the package's components resolve to their
			// UI_* classes.
			TaskBinder.BindAll();
			InitContainer(UI_NewTaskView.CreateInstance());
			this.showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
			// Each server command is wired to the handler that redraws its panel; claim and
			// chest-open replies share one handler because both just re-request the current tab.
			this.onCmd(CmdConst.S_MissionOnly, RefreshMainTaskPanel);
			this.onCmd(CmdConst.S_MissionDailyList, RefreshDailyTaskPanel);
			this.onCmd(CmdConst.S_MissionMainList, RefreshAchieveTaskPanel);
			this.onCmd(CmdConst.S_MissionOccupyList, RefreshOccupyTaskPanel);
			this.onCmd(CmdConst.S_MissionGetReward, OnMissionGetReward);
			this.onCmd(CmdConst.S_MissionOpenBox, OnMissionGetReward);
			container.m_c_type.onChanged.Add(OnChangeTaskTab);
			container.m_dailyTaskPanel.m_taskList.itemRenderer = new ListItemRenderer(DailyTaskItemRenderer);
			container.m_achieveTaskPanel.m_taskList.itemRenderer = new ListItemRenderer(AchieveTaskItemRenderer);
			container.m_occupyTaskPanel.m_taskList.itemRenderer = new ListItemRenderer(OccupyTaskItemRenderer);
			// Only the occupy list is virtual, so its renderer runs for visible rows rather than
			// for every item.
			container.m_occupyTaskPanel.m_taskList.SetVirtual();
			container.m_mainTaskPanel.m_awardList.itemRenderer = new ListItemRenderer(MainTaskAwardItemRenderer);

			// Lets other code fetch a chest object from this view by message key; the listener is
			// removed in OnClose.
			MessageManager.AddListenFunc("TaskViewGoldBox", GetTaskViewGoldBox);
		}

		/// <summary>
		/// Maps "1", "2" or "3" to the first, second or third liveness chest. Any other text gives
		/// null. A chest that has not been created yet also gives null, for example "3" while the
		/// list holds only two chests.
		/// </summary>
		private object GetTaskViewGoldBox(object arg)
		{
			string v = arg.ToString();
			var goldBoxList = container.m_dailyTaskPanel.m_livenessList;
			if (goldBoxList == null)
				return null;
			if (v == "1")
			{
				if (goldBoxList.numItems < 1)
					return null;
				return container.m_dailyTaskPanel.m_livenessList.GetItem(0);
			}
			else if (v == "2")
			{
				if (goldBoxList.numItems < 2)
					return null;
				return container.m_dailyTaskPanel.m_livenessList.GetItem(1);
			}
			else
			{
				if (v == "3")
				{
					if (goldBoxList.numItems < 3)
						return null;
					return container.m_dailyTaskPanel.m_livenessList.GetItem(2);
				}
			}

			return null;
		}

		public override void OnOpen(object param)
		{
			// A null param is allowed and falls back to the daily tab; a non-null param must be an
			// Arg or the cast throws.
			arg = (Arg)param;

			// Runs before the tab is selected, because selecting a tab can raise OnChangeTaskTab,
			// whose responses rely on _activerewardLvDic and weekAwardBean being ready.
			this.InitTaskData();
			needAddUpEvent = false;
			if (arg != null)
			{
				container.m_c_type.selectedIndex = arg.defualtTab;
			}
			else
			{
				container.m_c_type.selectedIndex = 1;
			}
		}

		public override void OnClose()
		{
			base.OnClose();
			MessageManager.RemoveListenFunc("TaskViewGoldBox");
			AnalysisManager.instance.Send("RW_FH");
		}

		private void RefreshTabRedPoint()
		{
			SetDailyRedPoint();
			// The achievement and occupy red points read DB.TaskDB's lists, not the lists this
			// view got in its responses.
			var haveAwardInMainTask = DB.TaskDB.mainTaskList.Exists((x) => { return x.status == 2; });

			if (haveAwardInMainTask)
			{
				container.m_achieveRed.visible = true;
			}
			else
				container.m_achieveRed.visible = false;

			var haveAwardInOccupyTask = DB.TaskDB.occupyTaskList.Exists((x) => { return x.status == 2; });
			if (haveAwardInOccupyTask)
			{
				container.m_occupyRed.visible = true;
			}
			else
				container.m_occupyRed.visible = false;
		}

		private void InitTaskData()
		{
			// Shares the DB list instance, so this sort reorders DB.TaskDB.dailyTaskList itself.
			dailyTaskList = DB.TaskDB.dailyTaskList;
			dailyTaskList.Sort(SortConst.TaskSort);
			_dailyTaskAwardDic = DB.TaskDB.dailyAwardDic;

			var dic = TableManager.GetTable<ActiverewardBean>("Activereward");

			var keys = dic.Keys.ToList();
			_activerewardLvDic = new List<ActiverewardBean>();

			// Splits the reward table: type 1 rows become the liveness chests, and any other row
			// becomes the weekly chest.
			foreach (var key in keys)
			{
				if (dic[key].type == 1)
				{
					_activerewardLvDic.Add(dic[key]);
				}
				else
				{
					weekAwardBean = dic[key];
				}
			}

			var temp = TableManager.GetTable<tab.DailyTasksrewardBean>("DailyTasksreward");
			// Set here and not in Init, but still before any daily response arrives, so
			// BoxRenderer is in place when numItems is assigned.
			container.m_dailyTaskPanel.m_livenessList.itemRenderer = new ListItemRenderer(BoxRenderer);


			// Either list being empty shows an error popup and stops; the renderer assignment
			// above has already happened.
			if (DB.TaskDB.dailyTaskList.Count == 0 ||
				DB.TaskDB.mainTaskList.Count == 0)
			{
				Mvc.Open(MessagePopupView.Name, "缺少任务数据。");
				return;
			}

			if (_activerewardLvDic.Count == 0)
			{
				Mvc.Open(MessagePopupView.Name, "缺少宝箱数据。");
				return;
			}
		}

		private void OnChangeTaskTab()
		{
			var selectedTab = container.m_c_type.selectedIndex;
			switch (selectedTab)
			{
				case 0:
					SocketRequests.MissionOnly();
					break;
				case 1:
					SocketRequests.MissionDailyList();
					// Analytics only fire for tab changes after the first, because the first call
					// comes from OnOpen or from OnMissionGetReward resetting the flag.
					if (needAddUpEvent)
					{
						AnalysisManager.instance.Send("RW_RC");
					}
					break;
				case 2:
					SocketRequests.MissionMainList();
					if (needAddUpEvent)
					{
						AnalysisManager.instance.Send("RW_CJ");
					}
					break;
				case 3:
					SocketRequests.MissionOccupyList();
					if (needAddUpEvent)
					{
						AnalysisManager.instance.Send("RW_ZL");
					}
					break;
			}

			// Every call ends with the flag true, so only the very next call after a reset skips
			// its event.
			if (needAddUpEvent == false)
			{
				needAddUpEvent = true;
			}
		}

		private void RefreshMainTaskPanel(object data)
		{
			MissionOnlyResponse response = (MissionOnlyResponse)data;
			// The button takes its id and status from the response, but the reward list below
			// comes from the table row of DB.MainDB.mainTask's id.
			mainTask = response.info;

			Main0TasksBean MianTasksdata1;
			MianTasksdata1 = TableManager.GetMain0TasksData(DB.MainDB.mainTask.mid);

			mainTaskAwardList = MianTasksdata1.reward;
			// Assigning numItems immediately runs MainTaskAwardItemRenderer over
			// mainTaskAwardList, so the list must be replaced first.
			container.m_mainTaskPanel.m_awardList.numItems = mainTaskAwardList.Count;

			var getAwardBtn = container.m_mainTaskPanel.m_awardBtn;
			var otherData = new GetAwardStruct()
			{
				taskId = mainTask.mid,
				state = mainTask.status
			};
			getAwardBtn.data = otherData;
			OnClick(getAwardBtn.onClick, GetAward);

			RefreshTabRedPoint();
		}

		private void MainTaskAwardItemRenderer(int index, FairyGUI.GObject item)
		{
			UI_RewardItem ui = item.Cast<UI_RewardItem>();
			Main0TasksRewardBean reward = mainTaskAwardList[index];
			NewItemModel model = new NewItemModel().SetItemLocalData(reward.id, reward.count, "");
			UICommonUtils.SetRewardItem(ui, model, true);
		}

		private void RefreshDailyTaskPanel(object data)
		{
			MissionDailyListResponse response = (MissionDailyListResponse)data;
			// Replaces the initial DB list with the server's list and re-sorts it with
			// CompareTask.
			dailyTaskList = response.list;
			dailyTaskList.Sort(CompareTask);
			hasDrawBoxIds = response.hasDrawBoxIds;
			liveness = response.dayActivePoint;

			container.m_dailyTaskPanel.m_livenessText.text = response.dayActivePoint.ToString();
			container.m_dailyTaskPanel.m_dailyActiveLabel.asTextField.SetVar("daily", response.dayActivePoint.ToString()).FlushVars();
			container.m_dailyTaskPanel.m_weekActiveLabel.asTextField.SetVar("week", response.weekActivePoint.ToString()).FlushVars();

			// The bar is fixed at 100 and clamped. With 130 points the label shows 130 and the bar
			// shows 100.
			container.m_dailyTaskPanel.m_dailyTaskProgress.max = 100;
			container.m_dailyTaskPanel.m_dailyTaskProgress.value = liveness;

			if (liveness > 100)
			{
				container.m_dailyTaskPanel.m_dailyTaskProgress.value = 100;
			}

			// One chest per type 1 table row; BoxRenderer reads liveness and hasDrawBoxIds, so
			// both are stored above first.
			container.m_dailyTaskPanel.m_livenessList.numItems = _activerewardLvDic.Count;

			container.m_dailyTaskPanel.m_taskList.numItems = response.list.Count;


			var uiBox = container.m_dailyTaskPanel.m_weekAward.Cast<UI_TaskBox>();
			// Without a weekly row, the chest keeps id 0, null items and state 0, and its image is
			// left unchanged.
			var other2 = new Arg2
			{
				id = weekAwardBean != null ? weekAwardBean.id : 0,
				items = weekAwardBean != null ? weekAwardBean.items : null
			};

			if (weekAwardBean != null)
			{
				container.m_dailyTaskPanel.m_weekAward.m_num.text = weekAwardBean.active.ToString();

				// The week chest is compared against response.weekActivePoint.
				if (weekAwardBean.active <= response.weekActivePoint)
				{
					if (response.hasDrawWeekBoxIds.Contains(weekAwardBean.id))
					{
						uiBox.m_img.url = UICommonUtils.GetCommonUrl("openTreasureBox");
						uiBox.m_red.visible = false;
						other2.state = 2;
					}
					else
					{
						uiBox.m_img.url = UICommonUtils.GetCommonUrl("canOpenTreasureBox");
						uiBox.m_red.visible = true;
						other2.state = 1;
					}
				}
				else
				{
					uiBox.m_img.url = UICommonUtils.GetCommonUrl("cantOpenTreasureBox");
					other2.state = 0;
				}
			}

			uiBox.m_img.data = other2;

			OnClick(uiBox.m_img.onClick, ShowBoxAward);
			RefreshTabRedPoint();
		}

		private void DailyTaskItemRenderer(int index, GObject item)
		{
			UI_DailyTaskItem ui = item.Cast<UI_DailyTaskItem>();
			MissionStruct mission = dailyTaskList[index];

			// Stored in a field and overwritten for every row; a row with no table entry is left
			// as its previous content.
			dailyTaskCfg = TableManager.GetDailyTasksData(mission.mid);

			if (dailyTaskCfg == null)
			{
				return;
			}
			ui.m_taskTitle.text = dailyTaskCfg.content;
			TaskConditionHelper.ChangeTaskTaskCondition(ui.m_taskTitle, dailyTaskCfg.progress0, dailyTaskCfg.progress2, dailyTaskCfg.content);

			ui.m_taskProgress.asProgress.value = mission.progress;

			if (_dailyTaskAwardDic.ContainsKey(mission.mid))
			{
				// dailyTaskAwardId is set before numItems, because DailyAwardRenderer reads it
				// while the reward list fills.
				ui.m_itemList.itemRenderer = new ListItemRenderer(DailyAwardRenderer);
				dailyTaskAwardId = mission.mid;
				ui.m_itemList.numItems = _dailyTaskAwardDic[mission.mid].Count;
			}
			// Reset on every render, because the claimed branch below dims and disables the cell,
			// and cells are reused across rows.
			ui.alpha = 1f;
			ui.touchable = true;

			if (mission.status == (int)MissionStatus.Progress)
			{
				ui.m_taskProgress.max = dailyTaskCfg.progress0;
				ui.m_taskProgress.value = mission.progress;
				ui.m_processLabel.text = mission.progress + "/" + dailyTaskCfg.progress0;
				ui.m_awardBtn.m_c_state.selectedIndex = 0;
			}
			else
			{
				ui.m_processLabel.text = "完成";
				// Finished tasks show a full bar by making max equal to progress; progress 7 gives
				// a bar of 7/7.
				ui.m_taskProgress.max = mission.progress;
				ui.m_taskProgress.value = ui.m_taskProgress.max;
				// Button controller page: 0 while in progress, 1 when unclaimed, and 3 for any
				// other finished status.
				ui.m_awardBtn.m_c_state.selectedIndex = mission.status == (int)MissionStatus.Unclaimed ? 1 : 3;
				if (mission.status == (int)MissionStatus.Claimed)
				{
					ui.alpha = 0.5f;
					ui.touchable = false;
				}
			}

			var other = new GetAwardStruct()
			{
				taskId = mission.mid,
				state = mission.status
			};
			ui.m_awardBtn.data = other;
			OnClick(ui.m_awardBtn.onClick, GetAward);
		}

		private void DailyAwardRenderer(int index, FairyGUI.GObject item)
		{
			UI_RewardItem ui = item.Cast<UI_RewardItem>();
			DailyTasksrewardRewardBean reward = _dailyTaskAwardDic[dailyTaskAwardId][index];
			var itemModel = new NewItemModel().SetItemLocalData(reward.id, reward.num, "");
			UICommonUtils.SetRewardItem(ui, itemModel, true);
		}
		/// <summary>
		/// Opened state is looked up by 1-based position: the chest at index 2 checks id 3 in
		/// hasDrawBoxIds. The click payload carries the row's own id.
		/// </summary>
		private void BoxRenderer(int index, GObject item)
		{
			UI_TaskBox ui = item.Cast<UI_TaskBox>();
			int id = index + 1;
			bool hasDraw = hasDrawBoxIds.Contains(id);
			var arg = _activerewardLvDic[index];

			if (arg == null)
			{
				return;
			}

			ui.m_num.text = "" + arg.active;
			ui.m_videoImg.visible = false;
			ui.m_getText.visible = false;

			var other = new Arg2()
			{
				id = arg.id,
				items = arg.items
			};

			// The chest is openable once liveness reaches its threshold. With active 60 and
			// liveness 75 it shows openable, or opened if already drawn.
			if (arg.active <= liveness)
			{
				if (hasDraw)
				{
					ui.m_img.url = UICommonUtils.GetCommonUrl("openTreasureBox");
					ui.m_red.visible = false;
					other.state = 2;
				}
				else
				{
					ui.m_img.url = UICommonUtils.GetCommonUrl("canOpenTreasureBox");
					ui.m_red.visible = true;
					other.state = 1;
				}
			}
			else
			{
				ui.m_img.url = UICommonUtils.GetCommonUrl("cantOpenTreasureBox");
				other.state = 0;
			}

			ui.m_img.data = other;
			OnClick(ui.m_img.onClick, ShowBoxAward);
		}

		private void ShowBoxAward(EventContext context)
		{
			var data = (Arg2)((GObject)context.sender).data;
			// State 0 previews the chest contents, and state 1 asks the server to open it. State 2
			// has no case, so clicking an opened chest does nothing.
			switch (data.state)
			{
				case 0:
					{
						Mvc.Open(DailyAwardView.Name, data.items);
					}
					break;
				case 1:
					{
						SocketRequests.MissionOpenBox(data.id);
						// Only ids 1 to 4 send an analytics event; the open request itself goes
						// out for any id.
						switch (data.id)
						{
							case 1:
								AnalysisManager.instance.Send("RW_RC_BOX1");
								break;
							case 2:
								AnalysisManager.instance.Send("RW_RC_BOX2");
								break;
							case 3:
								AnalysisManager.instance.Send("RW_RC_BOX3");
								break;
							case 4:
								AnalysisManager.instance.Send("RW_RC_BOX4");
								break;
						}

					}
					break;
			}

		}

		private bool SetDailyRedPoint()
		{
			bool redPoint = false;
			// 按照数据配置是否开启宝箱,
			foreach (var arg in _activerewardLvDic)
			{
				// Matches on the row's id here, while BoxRenderer matches on position.
				if (arg.active <= liveness && !hasDrawBoxIds.Contains(arg.id))
				{
					redPoint = true;
					break;
				}
			}
			for (int i = 0; i < dailyTaskList.Count; i++)
			{
				if (dailyTaskList[i].status == (int)MissionStatus.Unclaimed)
				{
					redPoint = true;
					break;
				}
			}
			// Runs whatever the local result is, then the daily tab dot shows only this view's
			// computed value.
			DB.TaskDB.SetTaskRedPoint();
			container.m_dailyRed.visible = redPoint;
			return redPoint;
		}

		private void RefreshAchieveTaskPanel(object data)
		{
			MissionMainListResponse response = (MissionMainListResponse)data;
			achieveTaskList = response.list;
			achieveTaskList.Sort(CompareTask);
			// No red point refresh happens here; AchieveTaskItemRenderer refreshes the red points
			// once for each rendered row.
			container.m_achieveTaskPanel.m_taskList.numItems = response.list.Count;
		}

		private void AchieveTaskItemRenderer(int index, FairyGUI.GObject item)
		{
			UI_DailyTaskItem ui = item.Cast<UI_DailyTaskItem>();
			MissionStruct mission = achieveTaskList[index];

			achieveTaskCfg = TableManager.GetMianTasksData(mission.mid);
			if (achieveTaskCfg == null)
			{
				return;
			}

			ui.m_taskTitle.text = achieveTaskCfg.content;
			TaskConditionHelper.ChangeTaskTaskCondition(ui.m_taskTitle, achieveTaskCfg.progress0, achieveTaskCfg.progress2, achieveTaskCfg.content);

			ui.m_taskProgress.asProgress.value = mission.progress;

			// A first reward id of 0 marks a task with no rewards, and the item list is then left
			// as it was.
			if (achieveTaskCfg.reward[0].id != 0)
			{
				ui.m_itemList.itemRenderer = new ListItemRenderer(AchieveAwardRenderer);
				achieveTaskAwardId = mission.mid;
				ui.m_itemList.numItems = achieveTaskCfg.reward.Count;
			}
			ui.alpha = 1f;
			ui.touchable = true;
			if (mission.status == (int)MissionStatus.Progress)
			{
				ui.m_taskProgress.max = achieveTaskCfg.progress0;
				ui.m_taskProgress.value = mission.progress;
				ui.m_processLabel.text = mission.progress + "/" + achieveTaskCfg.progress0;
				ui.m_awardBtn.m_c_state.selectedIndex = 0;
			}
			else
			{
				ui.m_processLabel.text = "完成";
				ui.m_taskProgress.max = mission.progress;
				ui.m_taskProgress.value = ui.m_taskProgress.max;
				ui.m_awardBtn.m_c_state.selectedIndex = mission.status == (int)MissionStatus.Unclaimed ? 1 : 3;
				if (mission.status == (int)MissionStatus.Claimed)
				{
					ui.alpha = 0.5f;
					ui.touchable = false;
				}
			}

			var other = new GetAwardStruct()
			{
				taskId = mission.mid,
				state = mission.status
			};
			ui.m_awardBtn.data = other;
			OnClick(ui.m_awardBtn.onClick, GetAward);

			// Redraws all tab red points on every row, keeping the achievement dot in step with
			// DB.TaskDB after this tab loads.
			RefreshTabRedPoint();
		}

		private void AchieveAwardRenderer(int index, FairyGUI.GObject item)
		{
			UI_RewardItem ui = item.Cast<UI_RewardItem>();
			MianTasksRewardBean reward = achieveTaskCfg.reward[index];
			NewItemModel model = new NewItemModel().SetItemLocalData(reward.id, reward.count, "");
			UICommonUtils.SetRewardItem(ui, model, true);
		}

		private void RefreshOccupyTaskPanel(object data)
		{
			MissionOccupyListResponse response = (MissionOccupyListResponse)data;
			occupyTaskList = response.list;
			// Scores each task so that higher scores come first. Unclaimed scores 1000. Claimed
			// scores 100 for a VIP player whose VIP reward is not drawn yet, and 0 otherwise. Any
			// other status scores 10. So an unclaimed task comes before an in-progress one (10),
			// which comes before a fully claimed one (0).
			occupyTaskList.Sort((a, b) =>
			{
				int ai = 0, bi = 0;

				if (a.status == (int)MissionStatus.Unclaimed)
				{
					ai += 1000;
				}
				else if (a.status == (int)MissionStatus.Claimed)
				{
					// Reads response.hasDrawVipRewardIds directly, because the field is only
					// replaced after the sort.
					if (DB.MainDB.isVip == 1 && !response.hasDrawVipRewardIds.Contains(a.mid))
					{
						ai += 100;
					}
				}
				else
				{
					ai += 10;
				}

				if (b.status == (int)MissionStatus.Unclaimed)
				{
					bi += 1000;
				}
				else if (b.status == (int)MissionStatus.Claimed)
				{
					if (DB.MainDB.isVip == 1 && !response.hasDrawVipRewardIds.Contains(b.mid))
					{
						bi += 100;
					}
				}
				else
				{
					bi += 10;
				}

				if (ai > bi)
					return -1;
				else if (ai == bi)
					return 0;
				else
				{
					return 1;
				}
			});
			hasDrawVipRewardIds = response.hasDrawVipRewardIds;
			// Setting numItems comes after the field is stored, so OccupyTaskItemRenderer sees the
			// new VIP ids.
			container.m_occupyTaskPanel.m_taskList.numItems = response.list.Count;
			RefreshTabRedPoint();
		}

		private void OccupyTaskItemRenderer(int index, FairyGUI.GObject item)
		{
			UI_DailyTaskItem ui = item.Cast<UI_DailyTaskItem>();
			MissionStruct mission = occupyTaskList[index];

			occupyTaskCfg = TableManager.GetAchievementMapData(mission.mid);
			if (occupyTaskCfg == null)
			{
				return;
			}

			ui.m_taskTitle.text = occupyTaskCfg.content;
			TaskConditionHelper.ChangeTaskTaskCondition(ui.m_taskTitle, occupyTaskCfg.progress0, occupyTaskCfg.progress2, occupyTaskCfg.content);

			ui.m_taskProgress.asProgress.value = mission.progress;

			var other = new GetAwardStruct()
			{
				taskId = mission.mid,
				state = mission.status
			};

			if (occupyTaskCfg.reward[0].id != 0)
			{
				ui.m_itemList.itemRenderer = new ListItemRenderer(OccupyAwardRenderer);
				occupyTaskAwardId = mission.mid;
				ui.m_itemList.numItems = occupyTaskCfg.reward.Count;
			}
			ui.alpha = 1f;
			ui.touchable = true;
			if (mission.status == (int)MissionStatus.Progress)
			{
				ui.m_taskProgress.max = occupyTaskCfg.progress0;
				ui.m_taskProgress.value = mission.progress;
				ui.m_processLabel.text = mission.progress + "/" + occupyTaskCfg.progress0;
				ui.m_awardBtn.m_c_state.selectedIndex = 0;
			}
			else
			{
				ui.m_processLabel.text = "完成";
				ui.m_taskProgress.max = mission.progress;
				ui.m_taskProgress.value = ui.m_taskProgress.max;

				// A claimed task with a pending VIP reward stays active. It shows controller page
				// 2, and the button carries state 3 in place of the mission status.
				if (DB.MainDB.isVip == 1 && mission.status == (int)MissionStatus.Claimed && !hasDrawVipRewardIds.Contains(mission.mid))
				{
					ui.m_awardBtn.m_c_state.selectedIndex = 2;
					other.state = 3;
				}
				else
				{
					ui.m_awardBtn.m_c_state.selectedIndex = mission.status == (int)MissionStatus.Unclaimed ? 1 : 3;
					if (mission.status == (int)MissionStatus.Claimed)
					{
						ui.alpha = 0.5f;
						ui.touchable = false;
					}
				}
			}

			ui.m_awardBtn.data = other;
			OnClick(ui.m_awardBtn.onClick, GetAward);
		}

		private void OccupyAwardRenderer(int index, FairyGUI.GObject item)
		{
			UI_RewardItem ui = item.Cast<UI_RewardItem>();
			var reward = occupyTaskCfg.reward[index];
			NewItemModel model = new NewItemModel().SetItemLocalData(reward.id, reward.count, "");
			UICommonUtils.SetRewardItem(ui, model, true);
		}

		private void GetAward(EventContext context)
		{
			var data = (GetAwardStruct)((GObject)context.sender).data;
			// In-progress tasks jump to the view named by the tab's table row, where openView 0
			// means no target and shows a popup. Unclaimed and VIP states claim instead.
			if (data.state == (int)MissionStatus.Progress)
			{
				switch (container.m_c_type.selectedIndex)
				{
					case 0:
						Main0TasksBean Main0Tasksdata;
						Main0Tasksdata = TableManager.GetMain0TasksData(data.taskId);

						if (Main0Tasksdata.openView != 0)
						{
							ViewControlUtils.OpenView(Main0Tasksdata.openView, Name, null);
						}
						else
						{
							Mvc.Open(MessagePopupView.Name, "此任务跳转无配置。");
						}
						break;
					case 1:
						DailyTasksBean DailyTasksdata = TableManager.GetDailyTasksData(data.taskId);
						if (DailyTasksdata.openView != 0)
						{
							ViewControlUtils.OpenView(DailyTasksdata.openView, Name, null);
						}
						else
						{
							Mvc.Open(MessagePopupView.Name, "此任务跳转无配置。");
						}
						AnalysisManager.instance.Send("RW_RC_QW");
						break;
					case 2:
						MianTasksBean MianTasksdata = TableManager.GetMianTasksData(data.taskId);
						if (MianTasksdata.openView != 0)
						{
							ViewControlUtils.OpenView(MianTasksdata.openView, Name, null);
						}
						else
						{
							Mvc.Open(MessagePopupView.Name, "此任务跳转无配置。");
						}
						AnalysisManager.instance.Send("RW_CJ_QW");
						break;
					case 3:
						AchievementMapBean AchievementMapdata = TableManager.GetAchievementMapData(data.taskId);
						if (AchievementMapdata.openView != 0)
						{
							ViewControlUtils.OpenView(AchievementMapdata.openView, Name, null);
						}
						else
						{
							Mvc.Open(MessagePopupView.Name, "此任务跳转无配置。");
						}
						AnalysisManager.instance.Send("RW_ZL_QW");
						break;
				}
			}
			else if (data.state == (int)MissionStatus.Unclaimed || data.state == (int)MissionStatus.Vip)
			{
				DotManager.PlayerDot(DotConst.Mission_Rewards_getBtn);
				bool hasFail = false;
				switch (container.m_c_type.selectedIndex)
				{
					// The main tab skips the bag check and re-requests its task, and then the
					// claim below is still sent.
					case 0:
						SocketRequests.MissionOnly();
						break;
					case 1:
						DailyTasksBean dCfg = TableManager.GetDailyTasksData(data.taskId);
						for (int i = 0; i < dCfg.reward.Count; i++)
						{
							// Stops at the first reward whose item id reports a full bag; one full
							// item blocks the whole claim.
							if (BagHelper.IsFullByTid(dCfg.reward[i].id))
							{
								hasFail = true;
								break;
							}
						}
						break;
					case 2:
						MianTasksBean aCfg = TableManager.GetMianTasksData(data.taskId);
						for (int i = 0; i < aCfg.reward.Count; i++)
						{
							if (BagHelper.IsFullByTid(aCfg.reward[i].id))
							{
								hasFail = true;
								break;
							}
						}
						break;
					case 3:
						AchievementMapBean oCfg = TableManager.GetAchievementMapData(data.taskId);
						for (int i = 0; i < oCfg.reward.Count; i++)
						{
							if (BagHelper.IsFullByTid(oCfg.reward[i].id))
							{
								hasFail = true;
								break;
							}
						}
						break;
				}
				if (hasFail)
				{
					Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包。");
					return;
				}
				switch (container.m_c_type.selectedIndex)
				{
					case 1:
						AnalysisManager.instance.Send("RW_RC_LQ");
						break;
					case 2:
						AnalysisManager.instance.Send("RW_CJ_LQ");
						break;
					case 3:
						AnalysisManager.instance.Send("RW_ZL_LQ");
						break;
				}

				// The second argument is 1 for a VIP reward claim and 0 for a normal claim.
				SocketRequests.MissionGetReward(data.taskId, data.state == (int)MissionStatus.Vip ? 1 : 0);
			}
		}

		private void OnMissionGetReward(object data)
		{
			// Clearing the flag makes OnChangeTaskTab re-request the current tab without logging a
			// tab-view event.
			needAddUpEvent = false;
			OnChangeTaskTab();
			DB.TaskDB.SetTaskRedPoint();
		}

		public class Arg
		{
			/// <summary>
			/// Tab index selected when the view opens, using the same 0 to 3 numbering as m_c_type.
			/// </summary>
			public int defualtTab;
		}

		/// <summary>
		/// Click payload for chest images: state 0, 1 or 2 as set by BoxRenderer and the weekly
		/// chest code.
		/// </summary>
		public class Arg2
		{
			public int id;
			public int state;
			public List<ActiverewardItemsBean> items;
		}

		/// <summary>
		/// A struct, so each button's data holds its own boxed copy of the task id and state.
		/// </summary>
		public struct GetAwardStruct
		{
			public int taskId;
			public int state;
		}
	}
}
