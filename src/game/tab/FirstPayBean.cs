/*
 * Plain data record with level bounds, an interval and other integer settings, plus three reward
 * lists of itemId and amount pairs, each initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class FirstPayBean{
	public int id;
	public string name;
	public string icon;
	public int battle_failed;
	public int levelmin;
	public int levelmax;
	public int time_interval;
	public int autobattle;
	public int firebattle;
	public int jjcbattle;
	public int gear;
	public List<FirstPayAwrd01Bean> awrd01 = new List<FirstPayAwrd01Bean>();
	public List<FirstPayAwrd02Bean> awrd02 = new List<FirstPayAwrd02Bean>();
	public List<FirstPayAwrd03Bean> awrd03 = new List<FirstPayAwrd03Bean>();
	}

    /// <summary>
    /// FirstPayAwrd01Bean, FirstPayAwrd02Bean and FirstPayAwrd03Bean share the itemId/amount shape
    /// but are separate types, one per awrd list.
    /// </summary>
    public  class FirstPayAwrd01Bean{
	public int itemId;
	public int amount;
	}

    public  class FirstPayAwrd02Bean{
	public int itemId;
	public int amount;
	}

    public  class FirstPayAwrd03Bean{
	public int itemId;
	public int amount;
	}

}
