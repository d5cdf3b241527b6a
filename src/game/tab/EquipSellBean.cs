/*
 * Plain data record holding a list of lv and score pairs, initialised empty, plus an integer
 * least.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class EquipSellBean{
	public int id;
	public List<EquipSellEquip_lv_scoreBean> equip_lv_score = new List<EquipSellEquip_lv_scoreBean>();
	public int least;
	}

    public  class EquipSellEquip_lv_scoreBean{
	public int lv;
	public int score;
	}

}
