/*
 * Plain data record of integer fields for identity, level, hp, attack, defence and base stats,
 * plus an integer weapon_list initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class GameObjectBean{
	public int id;
	public string name;
	public int icon_id;
	public int level;
	public int trans_level;
	public int hp;
	public int type;
	public int sub_type;
	public int skill_id;
	/// <summary>
	/// The only list field; every other field is a single integer or the name string.
	/// </summary>
	public List<int> weapon_list = new List<int>();
	public int race;
	public int physics_atk;
	public int physics_def;
	public int magic_atk;
	public int magic_def;
	public int mind_atk;
	public int mind_def;
	public int strength;
	public int intellect;
	public int spirit;
	public int stamina;
	public int icon_scale;
	public int dead_effect;
	public int born_effect;
	public int hurt_action;
	public int stirps_type;
	public int element_type;
	}

}
