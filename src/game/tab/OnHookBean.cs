/*
 * OnHookBean holds one record: an int id, two int time fields and two strings, with no logic.
 */
namespace game.tab
{
    public class OnHookBean
    {
		public int id;
		public string name;
		public int time1;
		public int time2;
		public string boxicon;
		
		
    }
}
