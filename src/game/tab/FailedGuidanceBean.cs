/*
 * Plain data record of an id, one string and an integer view value.
 */
using LitJson;
namespace game.tab{
    public  class FailedGuidanceBean{
	public int id;
	public string upshow;
	public int openView;
	}

}
