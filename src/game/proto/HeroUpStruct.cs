using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A deployed hero: its unique id, config id and bag id, then levels and points.
	/// </summary>
	public class HeroUpStruct :BaseReadProtocol{
		public string id ;
		public int heroId ;
		public string heroBagId ;
		public int heroLv ;
		public int awakenLv ;
		public int rebirthLv ;
		public int washLv ;
		public int aptitude ;
		public int talent ;
		public int rank ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadString16();
			heroId = netReader.ReadVaryInt();
			heroBagId = netReader.ReadString16();
			heroLv = netReader.ReadVaryInt();
			awakenLv = netReader.ReadVaryInt();
			rebirthLv = netReader.ReadVaryInt();
			washLv = netReader.ReadVaryInt();
			aptitude = netReader.ReadVaryInt();
			talent = netReader.ReadVaryInt();
			rank = netReader.ReadVaryInt();
		}
	}
}
