using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A reward or bag item: id and amount, the bag id of the created entry, then an extra text.
	/// </summary>
	public class ItemStruct :BaseReadProtocol{
		public int itemId ;
		public int itemAmount ;
		public string bagId ;
		public string appendStr ;
		public override void Read (NetReaderStream netReader) {
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
			bagId = netReader.ReadString16();
			appendStr = netReader.ReadString16();
		}
	}
}
