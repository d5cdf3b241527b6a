/*
 * Plain data record of five integers, including start and finish values.
 */
using LitJson;
namespace game.tab{
    public  class EscortRouteBean{
	public int id;
	public int focus;
	public int start;
	public int finish;
	public int time;
	}

}
