/*
 * Writes index, then result, both with WriteVaryNum; the reader must take them in this order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class HitMonsterResultRequest : BaseWriteProtocol {
		 public int index ;
		 public int result ;
		 public HitMonsterResultRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(index);
	            netWriter.WriteVaryNum(result);
		 }
		}
}
