using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A hero of an occupying team.
	/// </summary>
	public class OccupyHeroStruct :BaseReadProtocol{
		public int heroId ;
		public int lv ;
		public int star ;
		public override void Read (NetReaderStream netReader) {
			heroId = netReader.ReadVaryInt();
			lv = netReader.ReadVaryInt();
			star = netReader.ReadVaryInt();
		}
	}
}
