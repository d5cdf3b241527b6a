/*
 * Plain data record pairing two integer ids with a list of weighted double ranges; the list starts
 * empty rather than null.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EquipProbabilityBean{
	public int id;
	public int At_id;
	public List<EquipProbabilityAttribute_typeBean> attribute_type = new List<EquipProbabilityAttribute_typeBean>();
	}

    public  class EquipProbabilityAttribute_typeBean{
	public double attr_min;
	public double attr_max;
	/// <summary>
	/// Each range entry carries an integer weight next to its double bounds.
	/// </summary>
	public int weight;
	}

}
