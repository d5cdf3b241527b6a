/*
 * Reads one map's occupation state from the net stream: the map id, the occupier's name and icon,
 * then the two ints fight and revenge, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Occupation state of one map.
	/// </summary>
	public class MapDetailStruct :BaseReadProtocol{
		public int mapId ;
		public string occupyName ;
		public string icon ;
		public int fight ;
		public int revenge ;
		public override void Read (NetReaderStream netReader) {
			mapId = netReader.ReadVaryInt();
			occupyName = netReader.ReadString16();
			icon = netReader.ReadString16();
			fight = netReader.ReadVaryInt();
			revenge = netReader.ReadVaryInt();
		}
	}
}
