/*
 * Plain data record of sixteen integer fields, one per named quantity, holding no logic and no
 * range checks.
 */
using LitJson;
namespace game.tab{
    public  class ExpeditionElementnumBean{
	public int id;
	public int levle;
	public int water;
	public int fire;
	public int wind;
	public int earth;
	public int silver;
	public int xsdan;
	public int zsdan;
	public int jsdan;
	public int sxstone1;
	public int feather;
	public int pray;
	public int soul;
	public int jdstone;
	public int xlstone;
	}

}
