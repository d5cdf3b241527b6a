/*
 * Decodes a player id and name as strings, then cart quality and status as varints, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EscortHaterStruct :BaseReadProtocol{
		public string id ;//玩家Id
		public string playerName ;//玩家名字
		public int quality ;//玩家镖车品质
		public int status ;//状态
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			playerName= netReader.ReadString16();
			quality = netReader.ReadVaryInt();
			status = netReader.ReadVaryInt();
		}
	}
}
