/*
 * Reads one occupation rank entry: name and icon as ReadString16 strings, then occupyNum and
 * fighting as ReadVaryInt values, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One entry of the occupation rank.
	/// </summary>
	public class OccupyRankStruct :BaseReadProtocol{
		public string name ;
		public string icon ;
		public int occupyNum ;
		public int fighting ;
		public override void Read (NetReaderStream netReader) {
			name = netReader.ReadString16();
			icon = netReader.ReadString16();
			occupyNum = netReader.ReadVaryInt();
			fighting = netReader.ReadVaryInt();
		}
	}
}
