/*
 * Decodes an item id and amount pair, reading both values in field order from the stream.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 物品
	public class ExpeditionItemStruct : BaseReadProtocol
	{
		public int itemId; // 物品ID
		public int itemAmount; // 物品数量
		public ExpeditionItemStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
		}
	}
}
