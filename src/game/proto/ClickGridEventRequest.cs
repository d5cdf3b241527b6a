/*
 * Sends index as the request's only field, encoded with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ClickGridEventRequest : BaseWriteProtocol {
		 public int index ;
		 public ClickGridEventRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(index);
		 }
		}
}
