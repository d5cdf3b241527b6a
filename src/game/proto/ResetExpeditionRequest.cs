/*
 * Carries no fields; Write adds no bytes.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ResetExpeditionRequest : BaseWriteProtocol {
		 public ResetExpeditionRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
		 }
		}
}
