/*
 * PayActivityBean holds one record whose reward list uses PayActivityRewardBean elements.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PayActivityBean
    {
		public int id;
		public string name;
		public int Activity;
		public int money;
		public int time;
		public int frequency;
		public List<PayActivityRewardBean> reward;
		public int reset;
		public int reset_time;
		
		
    }
    public class PayActivityRewardBean
    {
		/// <summary>
		/// Spelled Id with a capital, unlike itemId in PayBean's element classes, so code copying
		/// between them must map the names by hand.
		/// </summary>
		public int Id;
		public int amount;
		
		
    }
}
