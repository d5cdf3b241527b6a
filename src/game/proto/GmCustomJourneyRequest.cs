/*
 * Sends id as the request's single integer field through WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmCustomJourneyRequest : BaseWriteProtocol {
		 public int id ;
		 public GmCustomJourneyRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(id);
		 }
		}
}
