/*
 * PayMonthBean holds one record with four item lists (sum, imm_obtain, first_obtain and
 * days_obtain), each typed to its own element class. All four element classes carry the same
 * itemId and amount fields.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PayMonthBean
    {
		public int id;
		public string name;
		public int pay;
		public int gear;
		public List<PayMonthSumBean> sum;
		public List<PayMonthImm_obtainBean> imm_obtain;
		public List<PayMonthFirst_obtainBean> first_obtain;
		public List<PayMonthDays_obtainBean> days_obtain;
		public int deadline;
		public string describe;
		
		
    }
    /// <summary>
    /// Because the four element classes are distinct types, a list of one cannot be assigned to
    /// another list field even though the data has the same shape.
    /// </summary>
    public class PayMonthSumBean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayMonthImm_obtainBean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayMonthFirst_obtainBean
    {
		public int itemId;
		public int amount;
		
		
    }
    public class PayMonthDays_obtainBean
    {
		public int itemId;
		public int amount;
		
		
    }
}
