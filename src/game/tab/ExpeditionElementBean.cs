/*
 * Plain data record of six integer fields and two strings, with no behaviour.
 */
using LitJson;
namespace game.tab{
    public  class ExpeditionElementBean{
	public int id;
	public string name;
	public int type;
	public int born;
	public int num;
	public int ect;
	public string txt;
	public int turnover;
	}

}
