/*
 * Plain data record of six integer fields, with no behaviour.
 */
using LitJson;
namespace game.tab{
    public  class EquipQualityBean{
	public int id;
	public int star;
	public int starLv;
	public int equip_level;
	public int costItemTID;
	public int costItemCount;
	}

}
