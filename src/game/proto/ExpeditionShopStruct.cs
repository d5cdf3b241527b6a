/*
 * Decodes one shop row: a goods type then its purchase state, both read with ReadVaryInt in that
 * order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 商店表
	public class ExpeditionShopStruct : BaseReadProtocol
	{
		public int tableId; // 商品类型
		public int buyStatus; // 购买状态 1 = 已购买 2 = 未购买
		public ExpeditionShopStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			tableId = netReader.ReadVaryInt();
			buyStatus = netReader.ReadVaryInt();
		}
	}
}
