/*
 * PassiveSkillsBean holds one record. Four list fields hold ints and the five numbered
 * skill_result_val lists hold doubles, so values moved between the two groups need conversion.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PassiveSkillsBean
    {
		public int id;
		public string name;
		public int type;
		public List<int> attrs;
		public List<int> rest_attrs;
		public List<int> info_vals;
		public List<int> is_friend;
		public int all;
		public List<double> skill_result_val1;
		public List<double> skill_result_val2;
		public List<double> skill_result_val3;
		public List<double> skill_result_val4;
		public List<double> skill_result_val5;
		public string info;
		public string info2;
		public string info_val1;
		public string info_val2;
		
		
    }
}
