/*
 * Plain data record with name, icon and counts, plus three lists (id/value property pairs, integer
 * ids, id/value pairs), each initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EquipSuitBean{
	public int numb;
	public string name;
	public string icon;
	public int piece_num;
	public List<EquipSuitSuit_propBean> suit_prop = new List<EquipSuitSuit_propBean>();
	public int suit_skill;
	public List<int> gy_id = new List<int>();
	public List<EquipSuitGyhdBean> gyhd = new List<EquipSuitGyhdBean>();
	public string describe;
	}

    public  class EquipSuitSuit_propBean{
	public int id;
	/// <summary>
	/// value is a double here but an int in EquipSuitGyhdBean, so the two pair types are not
	/// interchangeable.
	/// </summary>
	public double value;
	}

    public  class EquipSuitGyhdBean{
	public int id;
	public int value;
	}

}
