/*
 * Request with no fields: Write puts nothing on the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class BuyExpeditionDegreeRequest : BaseWriteProtocol {
		 public BuyExpeditionDegreeRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
		 }
		}
}
