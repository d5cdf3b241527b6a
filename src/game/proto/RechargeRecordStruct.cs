using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Purchase count of one recharge item.
	/// </summary>
	public class RechargeRecordStruct :BaseReadProtocol{
		public int id ;
		public int num ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			num = netReader.ReadVaryInt();
		}
	}
}
