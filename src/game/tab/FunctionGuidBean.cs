/*
 * Plain data record of an id, a string and three integer fields.
 */
using LitJson;
namespace game.tab{
    public  class FunctionGuidBean{
	public int id;
	public string fuction;
	public int guideId;
	public int guideEndId;
	public int type;
	}

}
