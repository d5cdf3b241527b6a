/*
 * Sends isRefresh as an integer through WriteVaryNum; it is the request's only field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class EscortWorldListRequest : BaseWriteProtocol {
		 public int isRefresh ;
		 public EscortWorldListRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(isRefresh);
		 }
		}
}
