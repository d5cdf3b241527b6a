/*
 * Fills the player's arena summary from eight ReadVaryInt values taken in a fixed order, sort
 * first and refreshTime last. The order of the assignments in Read is the wire order, so
 * reordering them would shift every later value into the wrong field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// The player's own arena rank, points and battle counts.
	/// </summary>
	public class MyArenaInfoStruct :BaseReadProtocol{
		public int sort ;
		public int point ;
		public int warPower ;
		public int arenaCoin ;
		public int battleCountToday ;
		public int battleCountBuy ;
		public int buyCount ;
		public int refreshTime ;
		public override void Read (NetReaderStream netReader) {
			sort = netReader.ReadVaryInt();
			point = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
			arenaCoin = netReader.ReadVaryInt();
			battleCountToday = netReader.ReadVaryInt();
			battleCountBuy = netReader.ReadVaryInt();
			buyCount = netReader.ReadVaryInt();
			refreshTime = netReader.ReadVaryInt();
		}
	}
}
