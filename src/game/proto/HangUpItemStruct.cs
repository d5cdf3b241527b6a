/*
 * Decodes one idle-reward entry, which backup marks as either an item or a piece of gear. The read
 * order never branches, so bagId, quality and suit are read for both kinds.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 挂机收益物品
	public class HangUpItemStruct : BaseReadProtocol
	{
		public int itemId; // 物品ID
		public int itemAmount; // 物品数量
		public int backup; // 备用：0表示物品；1表示装备
		public string bagId; // 背包存在唯一ID
		public int quality; // 品质
		public int suit; // 套装 1 = 无套装 2 =含套装
		public HangUpItemStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
			backup = netReader.ReadVaryInt();
			bagId = netReader.ReadString16();
			quality = netReader.ReadVaryInt();
			suit = netReader.ReadVaryInt();
		}
	}
}
