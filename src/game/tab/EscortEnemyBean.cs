/*
 * Plain data record of combat stats: integer identity, level and base stats, with crit, dodge, hit
 * and related rates held as doubles.
 */
using LitJson;
namespace game.tab{
    public  class EscortEnemyBean{
	public int id;
	public string name;
	public string avatar;
	public int job;
	public int damageType;
	public int color;
	public int attck_id;
	public int skillId;
	public int angry;
	public int quality;
	public int lv;
	public int stamina;
	public int strength;
	public int spirit;
	public int life;
	public int physical_atk;
	public int magic_atk;
	public int physical_def;
	public int magic_def;
	/// <summary>
	/// From crit through crit_res the fields are double, so fractional values survive; every other
	/// stat is an integer.
	/// </summary>
	public double crit;
	public double dodge;
	public double hit;
	public double atk_back;
	public double atk_back_res;
	public double crit_mul;
	public double atk_back_mul;
	public double crit_res;
	public int npc_type;
	public int speed;
	}

}
