/*
 * PayBean holds one record with five item lists, each using its own element class, although all
 * five classes share the same itemId and amount fields. productid is a string, unlike the int id.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PayBean
    {
		public int id;
		public string productid;
		public string name;
		public string icon;
		public int Act_id;
		public string rec_des;
		public int channel;
		public int money;
		public int gear;
		public int frequency;
		public int refresh;
		/// <summary>
		/// Null unless assigned, like each of the five lists here, so code iterating info11 through
		/// info03 must check every one.
		/// </summary>
		public List<PayInfo11Bean> info11;
		public List<PayInfo22Bean> info22;
		public int prestige;
		public int type;
		public List<PayInfo01Bean> info01;
		public List<PayInfo02Bean> info02;
		public List<PayInfo03Bean> info03;
		
		
    }
    public class PayInfo11Bean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayInfo22Bean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayInfo01Bean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayInfo02Bean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayInfo03Bean
    {
		public int itemId;
		public int amount;
		
		
    }
}
