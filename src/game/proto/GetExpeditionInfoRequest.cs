/*
 * No fields: Write adds nothing to the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GetExpeditionInfoRequest : BaseWriteProtocol {
		 public GetExpeditionInfoRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
		 }
		}
}
