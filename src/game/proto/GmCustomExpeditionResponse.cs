/*
 * Reads the single integer result from the response.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmCustomExpeditionResponse : BaseReadProtocol {
		 public int result ;
		 public GmCustomExpeditionResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.result = netReader.ReadVaryInt();
		 }
		}
}
