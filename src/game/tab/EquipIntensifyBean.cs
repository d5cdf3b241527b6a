/*
 * Plain data record of five integer fields, with no behaviour or validation.
 */
using LitJson;
namespace game.tab{
    public  class EquipIntensifyBean{
	public int id;
	public int level;
	public int equip_level;
	public int item_1;
	public int num_1;
	}

}
