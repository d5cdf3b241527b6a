/*
 * PayVideoBean holds one record of int and string fields plus an imm_obtain list. Its elements
 * have the same itemId and amount shape as PayMonthImm_obtainBean but are a separate type.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PayVideoBean
    {
		public int id;
		public string name;
		public int pay;
		public int gear;
		public int pay_id;
		public int pay_change;
		public List<PayVideoImm_obtainBean> imm_obtain;
		public int deadline;
		
		
    }
    public class PayVideoImm_obtainBean
    {
		public int itemId;
		public int amount;
		
		
    }
}
