/*
 * NobilitytextBean holds one record: an int id and two string fields, with no logic.
 */
namespace game.tab
{
    public class NobilitytextBean
    {
		public int id;
		public string Nobilitytext;
		public string str1;
		
		
    }
}
