/*
 * Plain data record with string type and texts, a list of mix/max pairs, an integer list and
 * id/count consume entries, each list initialised empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class ExpeditionSkillBean{
	public int id;
	/// <summary>
	/// type is a string here, unlike the integer type fields in the other records.
	/// </summary>
	public string type;
	public string txt;
	public List<ExpeditionSkillValue1Bean> value1 = new List<ExpeditionSkillValue1Bean>();
	public List<int> value2 = new List<int>();
	public List<ExpeditionSkillConsumeBean> consume = new List<ExpeditionSkillConsumeBean>();
	public string tips;
	}

    public  class ExpeditionSkillValue1Bean{
	public int mix;
	public int max;
	}

    public  class ExpeditionSkillConsumeBean{
	public int id;
	public int num;
	}

}
