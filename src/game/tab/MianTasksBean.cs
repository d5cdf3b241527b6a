/*
 * MianTasksBean has many of the same field names as Main0TasksBean and its own MianTasksRewardBean
 * entries of an int id and an int count. The two are unrelated types, so values move between them
 * only by copying fields. progress2 and content are strings, and reward is null until assigned.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// MianTasks.tab 表的Bean类
    /// </summary>
    public class MianTasksBean
    {
        public int id;
        public int task_id;
        public int city_level;
        public int task_num;
        public int sort;
        public int type;
        public int cal_tape;
        public int progress0;
        public int progress1;
        public string progress2;
        public string content;
        public List<MianTasksRewardBean> reward;
        public int openView;
    }

    /// <summary>
    /// /////////////////////MianTasksBean reward[MianTasksRewardBean]///////////////////////
    /// </summary>
    public class MianTasksRewardBean
    {
        public int id;
        public int count;
    }
}
