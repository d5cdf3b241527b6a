using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// The player's rank for one hero.
	/// </summary>
	public class MyHeroRankStruct :BaseReadProtocol{
		public int heroId ;
		public int rank ;
		public override void Read (NetReaderStream netReader) {
			heroId = netReader.ReadVaryInt();
			rank = netReader.ReadVaryInt();
		}
	}
}
