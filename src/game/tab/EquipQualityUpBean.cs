/*
 * Plain data record of four integer fields, with no logic.
 */
using LitJson;
namespace game.tab{
    public  class EquipQualityUpBean{
	public int id;
	public int starLv;
	public int exp;
	public int expacc;
	}

}
