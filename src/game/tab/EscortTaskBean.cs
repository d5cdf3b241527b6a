/*
 * Plain data record linking an integer route to two lists of id/chance pairs and a list of double
 * trigger_poin values, all initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EscortTaskBean{
	public int id;
	public int route;
	public List<EscortTaskQualityBean> quality = new List<EscortTaskQualityBean>();
	/// <summary>
	/// Doubles, not integers, so fractional points are kept.
	/// </summary>
	public List<double> trigger_poin = new List<double>();
	public List<EscortTaskRandomeventBean> randomevent = new List<EscortTaskRandomeventBean>();
	}

    public  class EscortTaskQualityBean{
	public int id;
	public double chance;
	}

    public  class EscortTaskRandomeventBean{
	public int id;
	public double chance;
	}

}
