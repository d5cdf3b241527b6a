/*
 * Sends type as the request's only field, encoded with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GetAttributeInfoRequest : BaseWriteProtocol {
		 public int type ;
		 public GetAttributeInfoRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(type);
		 }
		}
}
