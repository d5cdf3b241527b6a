/*
 * Holds the player's task state: main, daily and occupation mission lists, seven-day task groups
 * keyed by day, activity totals and claimed box IDs. SetDailyAwardDicByLv fills daily rewards from
 * the tables for the player's level. The red-point methods treat a mission status of 2 as one that
 * lights a red point and report the result through Mvc messages. Updating a seven-day mission
 * replaces it by mid, then recomputes every group's red flag and notifies the main icon.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
using game.ui;
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using game.model;
using game.tab;
using System.Linq;
using SRF;
using com.fentavan.utils;

namespace game
{
    public class TaskDB : BaseModel
    {
        /// <summary>
        /// 第几天
        /// </summary>
        public int day = 0;
        /// <summary>
        /// 主线任务
        /// </summary>
        public List<MissionStruct> mainTaskList = new List<MissionStruct>();

        /// <summary>
        /// 每天任务
        /// </summary>
        public List<MissionStruct> dailyTaskList = new List<MissionStruct>();

        /// <summary>
        /// 占领任务
        /// </summary>
        public List<MissionStruct> occupyTaskList = new List<MissionStruct>();
        /// <summary>
        /// 七天任务
        /// </summary>
        public Dictionary<int, SevenDayModel> sevenDayModels = new   Dictionary<int, SevenDayModel>();
        /// <summary>
        /// 每天活跃度
        /// </summary>
        public int dayActive;
        /// <summary>
        /// 周活跃度
        /// </summary>
        public int weekActive;
        /// <summary>
        /// 已经领取宝箱表
        /// </summary>
        public List<int> hasDrawBoxIds = new List<int>();

        /// <summary>
        /// 已领取的七日登录key
        /// </summary>
        public List<int> hasDrawWeekBoxIds = new List<int>();

        /// <summary>
        /// 宝箱领取列表
        /// </summary>
        public List<MissionRewardStruct> taskBoxList = new List<MissionRewardStruct>();

        public int toDayPlayerLv=1;//活跃度相关 每日登陆时记录等级变化 用于判断存储表格数据

        public Dictionary<int, ActiverewardBean> activerewardLvDic = new Dictionary<int, ActiverewardBean>();
        /// <summary>
        /// Maps each daily task id to its reward list for the current role level;
        /// SetDailyAwardDicByLv rebuilds it.
        /// </summary>
        public Dictionary<int, List<DailyTasksrewardRewardBean>> dailyAwardDic = 
            new Dictionary<int, List<DailyTasksrewardRewardBean>>();

        /// <summary>
        /// Empties the mission lists, the box list and the seven-day groups; day, activity totals,
        /// claimed IDs and both reward dictionaries are kept.
        /// </summary>
        public override void Clear()
        {
            mainTaskList.Clear();
            dailyTaskList.Clear();
            occupyTaskList.Clear();
            taskBoxList.Clear();
            sevenDayModels.Clear();
        }

        public void SetDailyAwardDicByLv() 
        {
            var sdData = TableManager.GetTable<DailyTasksBean>("DailyTasks");
            var sdDataExp = TableManager.GetTable<DailyTasksrewardBean>("DailyTasksreward");
            // toDayPlayerLv only gates entry; the reward rows below are matched against the main
            // model's current roleLv.
            if (toDayPlayerLv <= 0)
            {
                return;
            }
            // For each daily task, the first reward row matching both role level and task id
            // supplies the list. With no match the task maps to an empty list, and existing keys
            // are overwritten.
            foreach (var item in sdData.ToArray())
            {
                var rewardList = new List<DailyTasksrewardRewardBean>();
                foreach (var child in sdDataExp.Values)
                {
                    if (DB.MainDB.playerInfoStruct.roleLv == child.level)
                    {
                        if (child.taskid == item.Value.id)
                        {
                            rewardList = child.reward;
                            break;
                        }
                    }
                }
                dailyAwardDic[item.Value.id] = rewardList;
            }
        }

        public void SetActiverewardByLv()
        {
            var ed = TableManager.GetTable<ActiverewardBean>("Activereward");
            foreach (var item in ed.Values.ToArray())
            {
                if (taskBoxList.Count>0) 
                {
                }
            }
        }

        /// <summary>
        /// Returns the seven-day mission whose mid equals the task ID in that day's group, or null
        /// when the day or the task is absent.
        /// </summary>
        public MissionStruct GetSevenDayModelsData(int _day,int _taskID) 
        {
            if (sevenDayModels.ContainsKey(_day)) 
            {
                for (int i = 0; i < sevenDayModels[_day].itemList.Count; i++)
                {
                    if (sevenDayModels[_day].itemList[i].s_issionStruct.mid == _taskID) 
                    {
                        return sevenDayModels[_day].itemList[i].s_issionStruct;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces every matching entry in the day's group. An unknown day or mid changes nothing,
        /// yet red points are still recomputed and the main-icon message with 104 is still sent.
        /// </summary>
        public void SetSevenDayModelsData(int _day, MissionStruct _data) 
        {
            if (sevenDayModels.ContainsKey(_day))
            {
                for (int i = 0; i < sevenDayModels[_day].itemList.Count; i++)
                {
                    if (sevenDayModels[_day].itemList[i].s_issionStruct.mid == _data.mid)
                    {
                        sevenDayModels[_day].itemList[i].s_issionStruct = _data;
                    }
                }
            }
            SetSevenDayTaskRedPoint();
            Mvc.Send(NC.MainIcon_RedPoint_Change, 104);
        }

        public void SetSevenDayTaskRedPoint() 
        {
            var keysDayList = sevenDayModels.Keys.ToList();
            for (int i = 0; i < keysDayList.Count; i++)
            {
                // Only days up to the current day are checked; later days keep whatever isRed they
                // had.
                if (keysDayList[i] <= day) 
                {
                    for (int j = 0; j < sevenDayModels[keysDayList[i]].itemList.Count; j++)
                    {
                        // Entries whose seven-day config type is 2 are skipped, so a day with only
                        // such entries keeps its previous isRed.
                        if (TableManager.GetSevenDayConfigData(sevenDayModels[keysDayList[i]].itemList[j].s_issionStruct.mid).type != 2)
                        {
                            // The loop stops at the first status 2 and leaves isRed true, while
                            // each earlier eligible entry sets it false. The final value is true
                            // only if some eligible entry has status 2, e.g. statuses 1,2,1 give
                            // true and 1,3 give false.
                            if (sevenDayModels[keysDayList[i]].itemList[j].s_issionStruct.status == 2)
                            {
                                sevenDayModels[keysDayList[i]].isRed = true;
                                break;
                            }
                            else
                            {
                                sevenDayModels[keysDayList[i]].isRed = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 检测任务红点
        /// </summary>
        public void SetTaskRedPoint() 
        {
            var isRed = false;
            //检测是否有每日任务红点
            if (dailyTaskList.Count > 0) 
            {
                for (int i = 0; i < dailyTaskList.Count; i++)
                {
                    if (dailyTaskList[i].status == 2)
                    {
                        isRed = true;
                        break;
                    }
                }
            }
            // Daily and main missions light the point on any status 2; the later checks can only
            // switch it on, never off.
            if (mainTaskList.Count > 0)
            {
                for (int i = 0; i < mainTaskList.Count; i++)
                {
                    if (mainTaskList[i].status == 2)
                    {
                        isRed = true;
                        break;
                    }
                }
            }

            // Without the config struct the method returns before sending, so no Task_RedPoint
            // message goes out even when a mission has already lit it.
            if (DB.MainDB.configStruct == null)
            {
                return;
            }

            if (DB.MainDB.configStruct.status003 != null)
            {
                for (int i = 0; i < DB.MainDB.configStruct.status003.Count; i++)
                {
                    var child = DB.MainDB.configStruct.status003[i];
                    // Each status003 entry is looked up by id in activerewardLvDic; entries with
                    // no table row are ignored.
                    if (activerewardLvDic.ContainsKey(child.id))
                    {
                        var aRardTab = activerewardLvDic[child.id];
                        // An activity box lights the point when its status is 0 and today's
                        // activity reaches its threshold, e.g. active 40 with dayActive 50.
                        if (child.status == 0 && aRardTab.active <= dayActive)
                        {
                            isRed = true;
                            break;
                        }
                    }
                }
            }

            Mvc.Send(NC.Task_RedPoint, isRed);
        }
    }
}
