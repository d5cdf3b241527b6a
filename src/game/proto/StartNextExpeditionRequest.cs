/*
 * No fields; Write leaves the stream untouched.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class StartNextExpeditionRequest : BaseWriteProtocol {
		 public StartNextExpeditionRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
		 }
		}
}
