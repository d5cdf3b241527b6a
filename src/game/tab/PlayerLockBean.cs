/*
 * PlayerLockBean holds one record of three int fields, with no logic.
 */
namespace game.tab
{
    public class PlayerLockBean
    {
		public int id;
		public int playerlock;
		public int levelid;
		
		
    }
}
