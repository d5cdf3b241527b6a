/*
 * Plain data record with rank, display and mail strings, and a list of jur entries initialised
 * empty.
 */
using System.Collections.Generic;
using LitJson;
namespace game.tab{
    public  class GoldJurisdictionBean{
	public int id;
	public int divicon;
	public int rank;
	public List<GoldJurisdictionJurBean> jur = new List<GoldJurisdictionJurBean>();
	public string jurtxt;
	public string lamp;
	public string mailtible;
	public string mail;
	}

    /// <summary>
    /// Each jur entry holds two integers and two double values.
    /// </summary>
    public  class GoldJurisdictionJurBean{
	public int jur;
	public int welf;
	public double value1;
	public double value2;
	}

}
