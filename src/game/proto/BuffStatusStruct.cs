/*
 * Decodes a buff status as two varints: the buff struct id and the round in which it last applied.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BuffStatusStruct :BaseReadProtocol{
		public int id ;//buff结构体id
		public int bout ;//最后生效的bout
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			bout = netReader.ReadVaryInt();
		}
	}
}
