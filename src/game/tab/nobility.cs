/*
 * NobilityBean holds one record whose identifier field is nobility_id rather than id. Six of its
 * list fields use elements with int num1 and num2, while reward uses int id and num, and attribute
 * uses an int id with a double num. Every list stays null until assigned.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class NobilityBean
    {
		public int nobility_id;
		public string nobility_name;
		public int city_level;
		public string icon;
		public List<NobilityRewardBean> reward;
		public List<NobilityWorshipBean> worship;
		public List<NobilityOfflinerevBean> offlinerev;
		public int bagfull;
		/// <summary>
		/// recmul and Bosstimeper are the only double fields on the record itself; every other
		/// numeric field here is int.
		/// </summary>
		public double recmul;
		public int fragshopres;
		public int arwandres;
		public int autoequip;
		public string nobility_txt1;
		public string nobility_txt2;
		public string nobility_txt3;
		public string wall;
		public List<NobilityAttributeBean> attribute;
		public List<NobilityMaptransBean> maptrans;
		public List<NobilityTrusteeshipBean> trusteeship;
		public List<NobilityAdvertisingrevBean> advertisingrev;
		public List<NobilityMoneyrevBean> moneyrev;
		public double Bosstimeper;
		public int energy;
		public int leveres;
		public int autobattle;
		
		
    }
    public class NobilityRewardBean
    {
		public int id;
		public int num;
		
		
    }
    /// <summary>
    /// The six num1/num2 classes share one shape but are separate types, so each list field accepts
    /// only its own class.
    /// </summary>
    public class NobilityWorshipBean
    {
		public int num1;
		public int num2;
		
		
    }
    public class NobilityOfflinerevBean
    {
		public int num1;
		public int num2;
		
		
    }
    public class NobilityAttributeBean
    {
		public int id;
		/// <summary>
		/// A double, unlike the int num of NobilityRewardBean, so attribute values can hold
		/// fractions that reward counts cannot.
		/// </summary>
		public double num;
		
		
    }
    public class NobilityMaptransBean
    {
		public int num1;
		public int num2;
		
		
    }
    public class NobilityTrusteeshipBean
    {
		public int num1;
		public int num2;
		
		
    }
    public class NobilityAdvertisingrevBean
    {
		public int num1;
		public int num2;
		
		
    }
    public class NobilityMoneyrevBean
    {
		public int num1;
		public int num2;
		
		
    }
}
