/*
 * Plain data record tying an integer heroid to three attribute lists, each initialised empty,
 * whose entries hold an attribute with min and max bounds.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class FixedEquipBean{
	public int id;
	public int heroid;
	public List<FixedEquipBasics_att_primaryBean> basics_att_primary = new List<FixedEquipBasics_att_primaryBean>();
	public List<FixedEquipBasics_att_secondaryBean> basics_att_secondary = new List<FixedEquipBasics_att_secondaryBean>();
	public List<FixedEquipGood_attribute_typeBean> good_attribute_type = new List<FixedEquipGood_attribute_typeBean>();
	}

    /// <summary>
    /// Primary and secondary entries use integer bounds, while FixedEquipGood_attribute_typeBean
    /// uses double bounds and matches EquipGood_attribute_typeBean field for field.
    /// </summary>
    public  class FixedEquipBasics_att_primaryBean{
	public int attribute;
	public int attr_min;
	public int attr_max;
	}

    public  class FixedEquipBasics_att_secondaryBean{
	public int attribute;
	public int attr_min;
	public int attr_max;
	}

    public  class FixedEquipGood_attribute_typeBean{
	public int attribute;
	public double attr_min;
	public double attr_max;
	}

}
