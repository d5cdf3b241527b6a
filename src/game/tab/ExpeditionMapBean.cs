/*
 * Plain data record for one map: integer ids and bonus values, a list of min/max count pairs, an
 * integer monster list, chance-based element entries and two weighted reward lists, each list
 * initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class ExpeditionMapBean{
	public int id;
	public int level;
	public int boss_type;
	public int entry;
	public int export;
	public int boss_monster;
	/// <summary>
	/// Each entry holds integer nummin and nummax bounds.
	/// </summary>
	public List<ExpeditionMapMonster_numBean> monster_num = new List<ExpeditionMapMonster_numBean>();
	public List<int> monster = new List<int>();
	public List<ExpeditionMapRandelementBean> randelement = new List<ExpeditionMapRandelementBean>();
	public int Level_bonus;
	public int turn_bonus;
	public int monster_bonus;
	public int boss_monster_bonus;
	public int key_max;
	public int monster_rewnum;
	public List<ExpeditionMapMonster_rewardBean> monster_reward = new List<ExpeditionMapMonster_rewardBean>();
	public int boss_monster_rewnum;
	public List<ExpeditionMapBoss_monster_rewardBean> boss_monster_reward = new List<ExpeditionMapBoss_monster_rewardBean>();
	}

    public  class ExpeditionMapMonster_numBean{
	public int nummin;
	public int nummax;
	}

    /// <summary>
    /// Each entry gives an element id, a double chance and an integer max.
    /// </summary>
    public  class ExpeditionMapRandelementBean{
	public int eltid;
	public double chance;
	public int max;
	}

    /// <summary>
    /// Monster and boss reward entries share the itemid, num and double wght shape but are distinct
    /// types, one per reward list.
    /// </summary>
    public  class ExpeditionMapMonster_rewardBean{
	public int itemid;
	public int num;
	public double wght;
	}

    public  class ExpeditionMapBoss_monster_rewardBean{
	public int itemid;
	public int num;
	public double wght;
	}

}
