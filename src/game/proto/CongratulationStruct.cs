/*
 * Decodes a reward entry as an item id and amount (varints), followed by the bag id string.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class CongratulationStruct :BaseReadProtocol{
		public int itemId ;//活动内容
		public int itemAmount ;//活动奖励
		public string bagId ;//奖励的背包id
		public override void Read (NetReaderStream netReader) {
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
			bagId= netReader.ReadString16();
		}
	}
}
