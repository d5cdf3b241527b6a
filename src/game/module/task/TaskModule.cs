/*
 * Keeps mission state in TaskDB and MainDB in step with server messages. TakeServer asks for red
 * dots and for the daily, main, occupy and seven-day lists. Each list reply replaces the matching
 * TaskDB data, and the seven-day reply is regrouped by the day given in its config table.
 * Single-mission pushes then patch entries in those lists in place and refresh red points, while
 * S_MissionOnly sets the player's main task.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui;
using Script;
using Script.core.fairy;
using Script.core.u3d;

namespace game.module.task
{
    public class TaskModule : FairyBaseModule<object>
    {
        public TaskModule()
        {
            isReconnectTaskServer = true;
        }

        public override void Init()
        {
            onCmd(CmdConst.S_PushMissionInfo, S_PushMissionInfo);
            onCmd(CmdConst.S_MissionOnly, SetMainTask);
            onCmd(CmdConst.S_MissionDailyList, S_MissionDailyList);
            onCmd(CmdConst.S_MissionMainList, S_MissionMainList);
            onCmd(CmdConst.S_MissionOccupyList, S_MissionOccupyList);
            onCmd(CmdConst.S_MissionSevenDayList, S_MissionSevenDayList);
        }

        private void S_MissionSevenDayList(object data)
        {
            MissionSevenDayListResponse response = (MissionSevenDayListResponse)data;
            DB.TaskDB.day = response.day;
            // Missions are grouped by their config day: all missions whose SevenDayConfig rows say
            // day 2 go into one SevenDayModel with day 2. Missions with no config row are dropped.
            Dictionary<int, SevenDayModel> dict = new Dictionary<int, SevenDayModel>();
            for (int i = 0; i < response.list.Count; i++)
            {
                MissionStruct item = response.list[i];
                SevenDayConfigBean tab = TableManager.GetSevenDayConfigData(item.mid);
                if (tab != null)
                {
                    SevenDayModel sevenModel;
                    if (dict.ContainsKey(tab.day))
                    {
                        sevenModel = dict[tab.day];
                    }
                    else
                    {
                        sevenModel = new SevenDayModel();
                        sevenModel.day = tab.day;
                        dict[tab.day] = sevenModel;
                    }
                    SevenDayItemModel itemModel = new SevenDayItemModel();
                    itemModel.s_issionStruct = item;
                    sevenModel.itemList.Add(itemModel);
                }
            }
            // Each model's day is set again from its key, so the day always matches the grouping
            // key.
            var tempDictKeyList = dict.Keys.ToList();
            for (int j = 0; j < tempDictKeyList.Count; j++)
            {
                dict[tempDictKeyList[j]].day = tempDictKeyList[j];
            }
            DB.TaskDB.sevenDayModels = dict;
            // Red points are computed only after the new models are stored. MainIcon_Change is
            // sent after that.
            DB.TaskDB.SetSevenDayTaskRedPoint();
            Mvc.Send(NC.MainIcon_Change, true);
        }
        private void S_MissionMainList(object data)
        {
            MissionMainListResponse response = (MissionMainListResponse)data;
            DB.TaskDB.mainTaskList = response.list;
        }
        private void S_MissionOccupyList(object data)
        {
            MissionOccupyListResponse response = (MissionOccupyListResponse)data;
            DB.TaskDB.occupyTaskList = response.list;
        }
        private void S_MissionDailyList(object data)
        {
            MissionDailyListResponse response = (MissionDailyListResponse)data;
            DB.TaskDB.dailyTaskList = response.list;
            // SetDailyAwardDicByLv runs right after the daily list is stored, before the active
            // points and box ids are updated.
            DB.TaskDB.SetDailyAwardDicByLv();
            DB.TaskDB.dayActive = response.dayActivePoint;
            DB.TaskDB.weekActive = response.weekActivePoint;
            DB.TaskDB.hasDrawBoxIds = response.hasDrawBoxIds;
            DB.TaskDB.hasDrawWeekBoxIds = response.hasDrawWeekBoxIds;
        }
        private void S_PushMissionInfo(object data)
        {
            PushMissionInfoResponse response = (PushMissionInfoResponse)data;
            // A push replaces every list entry that has the same mid. Type 2 patches the daily
            // list and type 3 patches the main list; an empty list is left untouched, so a push
            // that arrives before its list reply changes nothing.
            if (response.info.type == 2 && DB.TaskDB.dailyTaskList.Count > 0)
            {
                for (int i = 0; i < DB.TaskDB.dailyTaskList.Count; i++)
                {
                    if (DB.TaskDB.dailyTaskList[i].mid == response.info.mid)
                    {
                        DB.TaskDB.dailyTaskList[i] = response.info;
                    }
                }
            }
            if (response.info.type == 3 && DB.TaskDB.mainTaskList.Count > 0)
            {
                for (int i = 0; i < DB.TaskDB.mainTaskList.Count; i++)
                {
                    if (DB.TaskDB.mainTaskList[i].mid == response.info.mid)
                    {
                        DB.TaskDB.mainTaskList[i] = response.info;
                    }
                }
            }
            // Type 1 pushes are passed to the seven-day models under the day from the config
            // table, but only once those models have been filled.
            if (response.info.type == 1)
            {
                SevenDayConfigBean tab = TableManager.GetSevenDayConfigData(response.info.mid);
                if (DB.TaskDB.sevenDayModels.Count > 0)
                {
                    DB.TaskDB.SetSevenDayModelsData(tab.day, response.info);
                }
            }
            if (response.info.type == 2 || response.info.type == 3)
            {
                DB.TaskDB.SetTaskRedPoint();
            }
        }

        private void SetMainTask(object data)
        {
            MissionOnlyResponse response = (MissionOnlyResponse)data;
            GameLog.WenDebug("收到的主线任务id：" + response.info.mid);
            // Only type 4 missions become the main task and send Task_Main, but task red points
            // are recalculated for every reply.
            if (response.info.type == 4)
            {
                DB.MainDB.mainTask = response.info;
                Mvc.Send(NC.Task_Main, null);
            }
            DB.TaskDB.SetTaskRedPoint();
        }
        public override void TakeServer()
        {
            // Requests are sent in this order. Each reply is handled by the matching handler
            // registered in Init.
            SocketRequests.RedDot();
            SocketRequests.MissionDailyList();
            SocketRequests.MissionMainList();
            SocketRequests.MissionOccupyList();
            SocketRequests.MissionSevenDayList();
        }
    }
}
