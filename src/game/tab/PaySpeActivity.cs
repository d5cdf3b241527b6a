/*
 * PaySpeActivityBean is a flat record of int fields plus a string name and a reward list of
 * PaySpeActivityRewardBean elements, whose fields are Id and amount.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PaySpeActivityBean
    {
		public int id;
		public string name;
		public int money;
		public int time;
		public int term;
		public int lv;
		public int chapter;
		public int day;
		public int pay;
		public int open;
		public int frequency;
		public List<PaySpeActivityRewardBean> reward;
		
		
    }
    public class PaySpeActivityRewardBean
    {
		public int Id;
		public int amount;
		
		
    }
}
