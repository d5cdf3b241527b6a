/*
 * Decodes a bag item as its instance id string, then its design-table item id and amount as
 * varints.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BagItemStruct :BaseReadProtocol{
		public string id ;//道具id
		public int itemId ;//道具设计表中的id
		public int itemAmount ;//道具数量
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
		}
	}
}
