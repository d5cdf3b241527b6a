/*
 * JjcsundryBean holds many int fields, three strings and two lists, Challenge_price and
 * rushs_cost. Both list element types pair an int itemId with an int itemNum, but they are
 * separate types, so one list cannot be assigned to the other's field. Field names mix upper and
 * lower case, and C# matches them exactly.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// Jjcsundry.tab 表的Bean类
    /// </summary>
    public class JjcsundryBean
    {
        public int id;
        public int Challenges;
        public int Challenge_video;
        public int Challenge_oppo_buy;
        public int Challenge_num;
        /// <summary>
        /// Challenge_price is a list of entries, separate from the int fields above it, and it is
        /// null on a new instance.
        /// </summary>
        public List<JjcsundryChallenge_priceBean> Challenge_price;
        public int rushs;
        public List<JjcsundryRushs_costBean> rushs_cost;
        public int settlement_time;
        public int maxintegral;
        public int vjjb;
        public int fjjb;
        public int rankreward;
        /// <summary>
        /// rankmail and segmail are strings that stay null until set.
        /// </summary>
        public string rankmail;
        public string segmail;
    }

    /// <summary>
    /// /////////////////////JjcsundryBean Challenge_price[JjcsundryChallenge_priceBean]///////////////////////
    /// </summary>
    public class JjcsundryChallenge_priceBean
    {
        public int itemId;
        public int itemNum;
    }
    /// <summary>
    /// /////////////////////JjcsundryBean rushs_cost[JjcsundryRushs_costBean]///////////////////////
    /// </summary>
    public class JjcsundryRushs_costBean
    {
        public int itemId;
        public int itemNum;
    }
}
