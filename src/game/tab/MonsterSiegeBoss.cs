/*
 * MonsterSiegeBossBean holds one record with three lists of item elements. Each list has its own
 * element class and shape: min and max, a fixed num, or a num with a weight.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class MonsterSiegeBossBean
    {
		public int id;
		public string name;
		public int level;
		public int bossteam;
		public List<MonsterSiegeBossRewardBean> reward;
		public List<MonsterSiegeBossMustrewardBean> mustreward;
		public int rewards;
		public List<MonsterSiegeBossRandrewardBean> randreward;
		public string battlebg;
		
		
    }
    public class MonsterSiegeBossRewardBean
    {
		public int itemid;
		public int min;
		public int max;
		
		
    }
    public class MonsterSiegeBossMustrewardBean
    {
		public int itemid;
		public int num;
		
		
    }
    public class MonsterSiegeBossRandrewardBean
    {
		public int itemid;
		public int num;
		/// <summary>
		/// This is the only non-integer element field in the file, so any total of these weights is
		/// floating-point.
		/// </summary>
		public double weight;
		
		
    }
}
