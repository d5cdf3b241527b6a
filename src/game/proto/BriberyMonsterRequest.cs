/*
 * Sends index as the only field of the request, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class BriberyMonsterRequest : BaseWriteProtocol {
		 public int index ;
		 public BriberyMonsterRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(index);
		 }
		}
}
