/*
 * Main0TasksBean holds int ids and counts, several strings and a reward list of
 * Main0TasksRewardBean entries, each an int id with an int count. progress0 and progress1 are int
 * but progress2 is a string, so the three cannot be treated alike. openView is a single int in
 * this class.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// Main0Tasks.tab 表的Bean类
    /// </summary>
    public class Main0TasksBean
    {
        public int id;
        public int task_id;
        public string name;
        public string text;
        public string instructions;
        public int city_level;
        public int task_num;
        public int nexttask;
        public int type;
        public int cal_tape;
        public int progress0;
        public int progress1;
        /// <summary>
        /// progress2 is a string while progress0 and progress1 are int, so reading it as a number
        /// needs int.Parse or int.TryParse.
        /// </summary>
        public string progress2;
        public string ongoing;
        public string finish;
        public List<Main0TasksRewardBean> reward;
        public int openView;
    }

    /// <summary>
    /// /////////////////////Main0TasksBean reward[Main0TasksRewardBean]///////////////////////
    /// </summary>
    public class Main0TasksRewardBean
    {
        public int id;
        public int count;
    }
}
