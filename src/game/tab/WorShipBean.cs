/*
 * Data holders with no behaviour. WorShipBean mixes int fields with four lists of small element
 * classes. Three element classes pair an int with an int, while WorShipPool_rewardBean carries an
 * id with a lower and an upper int bound.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class WorShipBean
    {
        public int id;
        public string name;
        public int type;
        public int open;
        public int number;
        public int money_sum;
        public List<WorShipExpendBean> expend;
        public List<WorShipRewardBean> reward;
        public List<WorShipPool_rewardBean> pool_reward;
        public int pool_ceiling;
        public List<WorShipPool_timeBean> pool_time;
        /// <summary>
        /// A scalar int kept apart from the pool_time list, which holds time and num pairs.
        /// </summary>
        public int pool_time_s;
    }
    public class WorShipExpendBean
    {
        public int id;
        public int num;
    }
    public class WorShipRewardBean
    {
        public int id;
        public int num;
    }
    /// <summary>
    /// num_min and num_max are plain ints; nothing in this class orders or relates them.
    /// </summary>
    public class WorShipPool_rewardBean
    {
        public int id;
        public int num_min;
        public int num_max;
    }
    public class WorShipPool_timeBean
    {
        public int time;
        public int num;
    }
}
