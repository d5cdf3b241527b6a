/*
 * Writes sceneId, type, index and param, in that order, each through WriteVaryNum; the receiver
 * must read the same sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightRequest : BaseWriteProtocol {
		 public int sceneId ;
		 public int type ;
		 public int index ;
		 public int param ;
		 public FightRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(sceneId);
	            netWriter.WriteVaryNum(type);
	            netWriter.WriteVaryNum(index);
	            netWriter.WriteVaryNum(param);
		 }
		}
}
