/*
 * OccupationMapBean declares box1, box2 and box3 alongside reward1, reward2 and reward3. The three
 * reward element classes share the same id and num fields but are separate types, so one reward
 * list cannot be assigned to another reward field.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class OccupationMapBean
    {
		public int id;
		public string name;
		public int box1;
		public List<OccupationMapReward1Bean> reward1;
		public int box2;
		public List<OccupationMapReward2Bean> reward2;
		public int box3;
		public List<OccupationMapReward3Bean> reward3;
		
		
    }
    public class OccupationMapReward1Bean
    {
		public int id;
		public int num;
		
		
    }
    public class OccupationMapReward2Bean
    {
		public int id;
		public int num;
		
		
    }
    public class OccupationMapReward3Bean
    {
		public int id;
		public int num;
		
		
    }
}
