/*
 * Plain data record of integer play counts plus a list of item id and count pairs, initialised
 * empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class ExpeditionBean{
	public int id;
	public int freeplay;
	public int chargeplay;
	public List<ExpeditionChargeBean> charge = new List<ExpeditionChargeBean>();
	}

    public  class ExpeditionChargeBean{
	public int itemid;
	public int num;
	}

}
