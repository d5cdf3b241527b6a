/*
 * Plain data record: an integer attribute with double minimum and maximum bounds, and no logic.
 */
using LitJson;
namespace game.tab{
    public  class EquipGood_attribute_typeBean{
	public int attribute;
	public double attr_min;
	public double attr_max;
	}

}
