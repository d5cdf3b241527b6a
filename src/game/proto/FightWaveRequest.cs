/*
 * Sends wave as the only field of the request, through WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightWaveRequest : BaseWriteProtocol {
		 public int wave ;
		 public FightWaveRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(wave);
		 }
		}
}
