/*
 * Plain data record of six integer fields, with no behaviour.
 */
using LitJson;
namespace game.tab{
    public  class EscortRewardBean{
	public int id;
	public int playlevel;
	public int escort_item;
	public int escort_num;
	public int plunder_item;
	public int plunder_num;
	}

}
