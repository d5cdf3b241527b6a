/*
 * PaySummaryBean holds one record. Its only list, sum_reward, holds PaySummarySum_rewardBean
 * elements with a capital-I Id field, the same spelling used by the reward elements of
 * PayActivityBean and PaySpeActivityBean.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PaySummaryBean
    {
		public int id;
		public string name;
		public int Activity;
		public string icon;
		public string rec_des;
		public int channel;
		public int sum_fre;
		public int money_sum;
		public List<PaySummarySum_rewardBean> sum_reward;
		public int reset;
		public int reset_time;
		
		
    }
    public class PaySummarySum_rewardBean
    {
		public int Id;
		public int amount;
		
		
    }
}
