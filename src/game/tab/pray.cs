/*
 * PrayBean holds one record with seven item lists, each typed to its own element class. Every
 * element class has the same int id and count fields. Besides the lists, the record has four int
 * fields and a string rule.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class PrayBean
    {
		public int id;
		public int one_astrict;
		public int ten_astrict;
		public int pray_integral;
		/// <summary>
		/// Each list field stays null until assigned, so code must check it before iterating or
		/// adding to it.
		/// </summary>
		public List<PrayOne_draw_itemBean> one_draw_item;
		public List<PrayTen_draw_itemBean> ten_draw_item;
		public List<PrayOne_draw_goldBean> one_draw_gold;
		public List<PrayTen_draw_goldBean> ten_draw_gold;
		public List<PrayPray_integral500Bean> pray_integral500;
		public List<PrayPray_integral1000Bean> pray_integral1000;
		public List<PrayPray_integral1500Bean> pray_integral1500;
		public string rule;
		
		
    }
    /// <summary>
    /// Because the seven element classes are distinct types, a list built for one draw or integral
    /// field cannot be reused for another. Copying needs a new element for each entry.
    /// </summary>
    public class PrayOne_draw_itemBean
    {
		public int id;
		public int count;
		
		
    }
    public class PrayTen_draw_itemBean
    {
		public int id;
		public int count;
		
		
    }
    public class PrayOne_draw_goldBean
    {
		public int id;
		public int count;
		
		
    }
    public class PrayTen_draw_goldBean
    {
		public int id;
		public int count;
		
		
    }
    public class PrayPray_integral500Bean
    {
		public int id;
		public int count;
		
		
    }
    public class PrayPray_integral1000Bean
    {
		public int id;
		public int count;
		
		
    }
    public class PrayPray_integral1500Bean
    {
		public int id;
		public int count;
		
		
    }
}
