/*
 * Public data fields with no logic. MonsterSiegeBean is the main record, and its three list fields
 * hold MonsterSiegeBuyintervalBean, MonsterSiegeDam_pointBean and MonsterSiegeDamself_pointBean
 * elements. MonsterSiegeAddupRewardBean sits alongside as a separate item and count pair.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class MonsterSiegeAddupRewardBean
    {
		public int itemid;
		public int num;
		
		
    }
    public class MonsterSiegeBean
    {
		public int id;
		public int restime;
		public int interval;
		/// <summary>
		/// Like every list field in these classes, this one is null until assigned, so code must
		/// check it before iterating.
		/// </summary>
		public List<MonsterSiegeBuyintervalBean> buyinterval;
		public int firstboss;
		public int moneytime;
		public int closetime;
		public int moneytime2;
		public int closetime2;
		public List<MonsterSiegeDam_pointBean> dam_point;
		public List<MonsterSiegeDamself_pointBean> damself_point;
		
		
    }
    public class MonsterSiegeBuyintervalBean
    {
		public int itemid;
		public int num;
		public int num2;
		
		
    }
    /// <summary>
    /// Same two int fields as MonsterSiegeDamself_pointBean, but a distinct type, so neither point
    /// list can be stored in the other's field.
    /// </summary>
    public class MonsterSiegeDam_pointBean
    {
		public int px;
		public int py;
		
		
    }
    public class MonsterSiegeDamself_pointBean
    {
		public int px;
		public int py;
		
		
    }
}
