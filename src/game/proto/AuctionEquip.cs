/*
 * Decodes five varints describing auctioned equipment: quality, level, suit flag, slot and
 * appraisal state, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class AuctionEquip :BaseReadProtocol{
		public int quality ;//品质
		public int level ;//等级
		public int suit ;//是否为套装
		public int pos ;//装备位置
		public int authenticateStatus ;//鉴定状态
		public override void Read (NetReaderStream netReader) {
			quality = netReader.ReadVaryInt();
			level = netReader.ReadVaryInt();
			suit = netReader.ReadVaryInt();
			pos = netReader.ReadVaryInt();
			authenticateStatus = netReader.ReadVaryInt();
		}
	}
}
