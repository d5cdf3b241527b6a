/*
 * Plain data record of seven integer fields, with no logic.
 */
using LitJson;
namespace game.tab{
    public  class FirstgameBean{
	public int id;
	public int heroid;
	public int quality;
	public int lv;
	public int stamina;
	public int strength;
	public int spirit;
	}

}
