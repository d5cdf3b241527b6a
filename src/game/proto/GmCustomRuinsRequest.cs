/*
 * Sends id as the request's single integer field through WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmCustomRuinsRequest : BaseWriteProtocol {
		 public int id ;
		 public GmCustomRuinsRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(id);
		 }
		}
}
