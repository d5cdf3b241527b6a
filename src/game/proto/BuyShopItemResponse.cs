/*
 * Reads tableId, then integral, each with ReadVaryInt, in the order they arrive.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class BuyShopItemResponse : BaseReadProtocol {
		 public int tableId ;
		 public int integral ;
		 public BuyShopItemResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.tableId = netReader.ReadVaryInt();
            this.integral = netReader.ReadVaryInt();
		 }
		}
}
