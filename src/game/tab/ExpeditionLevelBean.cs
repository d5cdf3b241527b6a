/*
 * Plain data record with strings for name, background and color, plus an integer combat_condition.
 */
using LitJson;
namespace game.tab{
    public  class ExpeditionLevelBean{
	public int id;
	public string levelname;
	public string bg;
	public string color;
	public int combat_condition;
	}

}
