/*
 * Decodes four varints: id, role id, buff id and round. Note that roleId is read before buffId,
 * the reverse of BuffEffectStruct.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BuffStruct :BaseReadProtocol{
		public int id ;
		public int roleId ;
		public int buffId ;
		public int bout ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			roleId = netReader.ReadVaryInt();
			buffId = netReader.ReadVaryInt();
			bout = netReader.ReadVaryInt();
		}
	}
}
