/*
 * RebirthBean holds one record of three int fields, with no logic.
 */
namespace game.tab
{
    public class RebirthBean
    {
		public int id;
		public int quality_fixed;
		public int attr_fixed;
		
		
    }
}
