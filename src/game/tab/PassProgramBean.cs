/*
 * PassProgramBean is a flat record of public int and string fields, with no lists and no logic.
 */
namespace game.tab
{
    public class PassProgramBean
    {
		public int id;
		public int money_id;
		public int Activity;
		public string name;
		public string icon;
		public int time;
		public int Spe_tape;
		public int money;
		public int gear;
		
		
    }
}
