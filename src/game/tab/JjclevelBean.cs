/*
 * JjclevelBean holds int fields, name and icon strings, and a Rewards list of JjclevelRewardsBean
 * entries, each an int tid with an int num. The victory_ and fail_ groups are three ints each, and
 * the class stores them without doing any arithmetic on them. Rewards starts null.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// Jjclevel.tab 表的Bean类
    /// </summary>
    public class JjclevelBean
    {
        public int id;
        public int index;
        public string name;
        public string icon;
        public int integral;
        public List<JjclevelRewardsBean> Rewards;
        /// <summary>
        /// victory_coe and fail_coe are int, so unlike the double coefficient fields in other
        /// records here they hold whole numbers only.
        /// </summary>
        public int victory_base;
        public int victory_coe;
        public int victory_Floors;
        public int fail_base;
        public int fail_coe;
        public int fail_Floors;
    }

    /// <summary>
    /// /////////////////////JjclevelBean Rewards[JjclevelRewardsBean]///////////////////////
    /// </summary>
    public class JjclevelRewardsBean
    {
        public int tid;
        public int num;
    }
}
