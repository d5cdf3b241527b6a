/*
 * OnlineReBean holds one record with a title, an int time and a reward list of OnlineReRewardBean
 * item and count pairs.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class OnlineReBean
    {
		public int id;
		public string title;
		public List<OnlineReRewardBean> reward;
		public int time;
		
		
    }
    public class OnlineReRewardBean
    {
		public int itemid;
		public int num;
		
		
    }
}
