/*
 * Writes index, then tableId; the receiver must read them in this same order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class BuyShopItemRequest : BaseWriteProtocol {
		 public int index ;
		 public int tableId ;
		 public BuyShopItemRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(index);
	            netWriter.WriteVaryNum(tableId);
		 }
		}
}
