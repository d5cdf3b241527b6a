/*
 * Plain data record mixing integer, string and double fields; color_value is kept as text and is
 * not parsed here.
 */
using LitJson;
namespace game.tab{
    public  class EquipQualityTinctBean{
	public int numb;
	public int type;
	public string name;
	public string color_value;
	public int attribute_num;
	public int lock_attribute_num;
	public int attrPercentMin;
	public int attrPercentMax;
	public double probability;
	public int starExp;
	}

}
