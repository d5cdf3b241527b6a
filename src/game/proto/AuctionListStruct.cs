/*
 * Decodes an auction listing: ids, item numbers, a price and two Int64 times, followed by an
 * embedded equipment record.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class AuctionListStruct :BaseReadProtocol{
		public string id ;//拍卖物id
		public int itemId ;//道具Id
		public int itemType ;//道具类型
		public string playerId ;//玩家id
		public int num ;//道具数量
		public int price ;//道具价格
		public long createTime ;//上架时间
		public long deleteTime ;//下架时间
		public EquipBagStruct equip;
		public AuctionListStruct(){
			// The nested EquipBagStruct is created once and filled in place by Read. Its bytes are
			// read unconditionally, whatever itemType holds.
			equip = new EquipBagStruct();
		}
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			itemId = netReader.ReadVaryInt();
			itemType = netReader.ReadVaryInt();
			playerId= netReader.ReadString16();
			num = netReader.ReadVaryInt();
			price = netReader.ReadVaryInt();
			createTime = netReader.ReadInt64();
			deleteTime = netReader.ReadInt64();
			equip.Read(netReader);
		}
	}
}
