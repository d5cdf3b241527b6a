/*
 * Writes job with WriteVaryNum, then memberId, a long, with WriteInt64; the order is fixed.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class JobChangeRequest : BaseWriteProtocol {
		 public int job ;
		 public long memberId ;
		 public JobChangeRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(job);
	            netWriter.WriteInt64(memberId);
		 }
		}
}
