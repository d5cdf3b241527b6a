/*
 * Sends difficulty as the single integer field, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class StartExpeditionRequest : BaseWriteProtocol {
		 public int difficulty ;
		 public StartExpeditionRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(difficulty);
		 }
		}
}
