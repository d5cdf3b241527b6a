/*
 * Sends fightId as the single field, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FindFightReportRequest : BaseWriteProtocol {
		 public int fightId ;
		 public FindFightReportRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(fightId);
		 }
		}
}
