/*
 * A record with an int id, an int map, a string Name and a list of id-and-num int pairs held in
 * ThroughRewardRewardBean.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class ThroughRewardBean
    {
        public int id;
        public int map;
        public string Name;
        public List<ThroughRewardRewardBean> reward;
    }
    public class ThroughRewardRewardBean
    {
        public int id;
        public int num;
    }
}
