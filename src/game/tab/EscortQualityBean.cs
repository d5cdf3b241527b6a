/*
 * Plain data record with two icon strings, double profit and chance, and an integer list
 * initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EscortQualityBean{
	public int id;
	public int quality;
	public string name;
	public int tinct;
	public string icon;
	public string icon2;
	public double profit;
	public double chance;
	public List<int> escort_ai = new List<int>();
	}

}
