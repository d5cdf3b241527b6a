/*
 * PromotionsBean holds one record: an int id and three string fields, with no logic.
 */
namespace game.tab
{
    public class PromotionsBean
    {
		public int id;
		public string name;
		public string Act_icon;
		public string Act_Banner;
		
		
    }
}
