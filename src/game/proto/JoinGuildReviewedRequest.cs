/*
 * Writes joinId as a long with WriteInt64, then status with WriteVaryNum, in that fixed order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class JoinGuildReviewedRequest : BaseWriteProtocol {
		 public long joinId ;
		 public int status ;
		 public JoinGuildReviewedRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteInt64(joinId);
	            netWriter.WriteVaryNum(status);
		 }
		}
}
