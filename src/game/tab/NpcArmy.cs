/*
 * NpcArmyBean holds one record. teamArray is a plain list of ints, while greedymoney is a list of
 * NpcArmyGreedymoneyBean item and count pairs.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class NpcArmyBean
    {
		public int id;
		public string name;
		public int formation_id;
		public int formation_level;
		public int monster_lv;
		public List<int> teamArray;
		public int greedy;
		public List<NpcArmyGreedymoneyBean> greedymoney;
		public int fightValue;
		
		
    }
    public class NpcArmyGreedymoneyBean
    {
		public int itemid;
		public int num;
		
		
    }
}
