/*
 * Sends sceneId, type and isHand as three integers in that fixed order, each written with
 * WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightResultRequest : BaseWriteProtocol {
		 public int sceneId ;
		 public int type ;
		 public int isHand ;
		 public FightResultRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(sceneId);
	            netWriter.WriteVaryNum(type);
	            netWriter.WriteVaryNum(isHand);
		 }
		}
}
