/*
 * Plain data record of integer item and price fields plus two double probabilities.
 */
using LitJson;
namespace game.tab{
    public  class ExpeditionShopBean{
	public int id;
	public int item_tid;
	public int item_num;
	public int pay_type;
	public int price;
	public double prob1;
	public double prob2;
	}

}
