/*
 * Plain data record for an integer rankMin to rankMax span with four reward lists of id and amount
 * pairs, each initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class GoldRankBean{
	public int id;
	public int rankMin;
	public int rankMax;
	public List<GoldRankQualifiedBean> qualified = new List<GoldRankQualifiedBean>();
	public List<GoldRankOrangeBean> orange = new List<GoldRankOrangeBean>();
	public List<GoldRankPurpleBean> purple = new List<GoldRankPurpleBean>();
	public List<GoldRankBlueBean> blue = new List<GoldRankBlueBean>();
	}

    /// <summary>
    /// The four entry types share the id/amount shape but are distinct classes, one per list.
    /// </summary>
    public  class GoldRankQualifiedBean{
	public int id;
	public int amount;
	}

    public  class GoldRankOrangeBean{
	public int id;
	public int amount;
	}

    public  class GoldRankPurpleBean{
	public int id;
	public int amount;
	}

    public  class GoldRankBlueBean{
	public int id;
	public int amount;
	}

}
