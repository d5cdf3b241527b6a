/*
 * MonsterSiegeSingleBean holds one record: two int fields and a reward list of
 * MonsterSiegeSingleRewardBean item and count pairs.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class MonsterSiegeSingleBean
    {
		public int id;
		public int rank1;
		public int rank2;
		public List<MonsterSiegeSingleRewardBean> reward;
		
		
    }
    public class MonsterSiegeSingleRewardBean
    {
		public int itemid;
		public int num;
		
		
    }
}
