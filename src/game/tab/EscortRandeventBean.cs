/*
 * Plain data record for an event with texts, button ids, a type, an integer monster list and
 * yes/no outcome fields.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EscortRandeventBean{
	public int id;
	public string name;
	public string icon;
	public string txt;
	public int yesbutton;
	public int nobutton;
	public int type;
	public string frametxt;
	public List<int> monster = new List<int>();
	public int yesitem;
	public List<EscortRandeventYespropBean> yesprop = new List<EscortRandeventYespropBean>();
	/// <summary>
	/// yespro1 is a double while yespro2 is an int, so the two are not read the same way.
	/// </summary>
	public double yespro1;
	public int yespro2;
	public string yestips;
	public string yesinfo;
	public double nopro;
	public string notips;
	public string noinfo;
	}

    /// <summary>
    /// Each entry pairs an item id and count with a double chance.
    /// </summary>
    public  class EscortRandeventYespropBean{
	public int itemid;
	public int num;
	public double chance;
	}

}
