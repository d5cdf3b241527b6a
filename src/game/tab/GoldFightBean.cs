/*
 * Plain data record with name, three icon strings, five reward lists of id and amount pairs,
 * integer power and start values, a double percentage and text fields; each list starts empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class GoldFightBean{
	public int id;
	public string name;
	public int sex;
	public string icon_1;
	public string icon_2;
	public string icon_3;
	public List<GoldFightReward_1Bean> reward_1 = new List<GoldFightReward_1Bean>();
	public List<GoldFightReward_2Bean> reward_2 = new List<GoldFightReward_2Bean>();
	public List<GoldFightReward_3Bean> reward_3 = new List<GoldFightReward_3Bean>();
	public int power_start;
	public int initial_start;
	public int initial_lv;
	public int power_add;
	public List<GoldFightReward_addBean> reward_add = new List<GoldFightReward_addBean>();
	public List<GoldFightReward_ceilingBean> reward_ceiling = new List<GoldFightReward_ceilingBean>();
	public string title;
	/// <summary>
	/// percentage is the only double field in the record.
	/// </summary>
	public double percentage;
	public int function;
	public string jurtxt;
	}

    /// <summary>
    /// GoldFightReward_1Bean through GoldFightReward_ceilingBean all hold id and amount integers
    /// yet are five separate types, so entries move between lists only by copying fields.
    /// </summary>
    public  class GoldFightReward_1Bean{
	public int id;
	public int amount;
	}

    public  class GoldFightReward_2Bean{
	public int id;
	public int amount;
	}

    public  class GoldFightReward_3Bean{
	public int id;
	public int amount;
	}

    public  class GoldFightReward_addBean{
	public int id;
	public int amount;
	}

    public  class GoldFightReward_ceilingBean{
	public int id;
	public int amount;
	}

}
