/*
 * Plain data record with identifiers, display strings and one double value.
 */
using LitJson;
namespace game.tab{
    public  class ExpeditionArrbonusBean{
	public int id;
	public int attr;
	public string name;
	public string icon;
	public int quality;
	public double value;
	public string text;
	}

}
