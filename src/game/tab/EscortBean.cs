/*
 * Plain data record of integer, double and string settings plus four lists of item id and count
 * pairs, each list initialised empty so an unfilled list reads as empty, not null.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EscortBean{
	public int id;
	public int dayescort;
	public int escort;
	public string noesctxt;
	public int plunder;
	public int plunder_interval;
	public List<EscortPass_intervalBean> pass_interval = new List<EscortPass_intervalBean>();
	public double plunder_floors;
	public int safe_time;
	public double floors;
	public int speed;
	public int taskconsider;
	public int players;
	public List<EscortPlayersrushBean> playersrush = new List<EscortPlayersrushBean>();
	public int freerush;
	public List<EscortRushsBean> rushs = new List<EscortRushsBean>();
	public List<EscortLegendBean> legend = new List<EscortLegendBean>();
	public double fullper;
	}

    /// <summary>
    /// EscortPass_intervalBean, EscortPlayersrushBean, EscortRushsBean and EscortLegendBean have
    /// identical itemid/num fields but are separate types, so entries move between lists only by
    /// copying fields.
    /// </summary>
    public  class EscortPass_intervalBean{
	public int itemid;
	public int num;
	}

    public  class EscortPlayersrushBean{
	public int itemid;
	public int num;
	}

    public  class EscortRushsBean{
	public int itemid;
	public int num;
	}

    public  class EscortLegendBean{
	public int itemid;
	public int num;
	}

}
