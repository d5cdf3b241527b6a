/*
 * Decodes a name string followed by one varint point value, and nothing more.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class ArenaTopListStruct :BaseReadProtocol{
		public string name ;//昵称
		public int point ;//礼仪
		public override void Read (NetReaderStream netReader) {
			name= netReader.ReadString16();
			point = netReader.ReadVaryInt();
		}
	}
}
