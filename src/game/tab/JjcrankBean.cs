/*
 * JjcrankBean holds an id, two int fields rank1 and rank2, and a rewards list of
 * JjcrankRewardsBean entries, each with an int tid and an int num. The class does not check that
 * rank1 is at most rank2, and rewards is null until assigned.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// Jjcrank.tab 表的Bean类
    /// </summary>
    public class JjcrankBean
    {
        public int id;
        public int rank1;
        public int rank2;
        public List<JjcrankRewardsBean> rewards;
    }

    /// <summary>
    /// /////////////////////JjcrankBean rewards[JjcrankRewardsBean]///////////////////////
    /// </summary>
    public class JjcrankRewardsBean
    {
        public int tid;
        public int num;
    }
}
