/*
 * Has no fields; Write puts nothing on the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class QuitGuildRequest : BaseWriteProtocol {
		 public QuitGuildRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
		 }
		}
}
