using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// The occupier of one map.
	/// </summary>
	public class MapStruct :BaseReadProtocol{
		public int mapId ;
		public string occupyName ;
		public override void Read (NetReaderStream netReader) {
			mapId = netReader.ReadVaryInt();
			occupyName = netReader.ReadString16();
		}
	}
}
