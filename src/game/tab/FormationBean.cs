/*
 * Plain data record with name, picture, four integer lists and a double list, all initialised
 * empty, plus exp_itemId.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class FormationBean{
	public int id;
	public string name;
	public string picture;
	public List<int> position = new List<int>();
	public List<int> p_skills = new List<int>();
	public List<int> lv_exp = new List<int>();
	public List<int> kill_f = new List<int>();
	/// <summary>
	/// hurt_add holds doubles, unlike the other lists.
	/// </summary>
	public List<double> hurt_add = new List<double>();
	public int exp_itemId;
	}

}
