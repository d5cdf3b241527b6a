/*
 * PayGearBean holds one record: an int id, a string name and an int money value, with no logic.
 */
namespace game.tab
{
    public class PayGearBean
    {
		public int id;
		public string name;
		public int money;
		
		
    }
}
