/*
 * Writes index, then pageSize, each as an integer through WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class JoinGuildListRequest : BaseWriteProtocol {
		 public int index ;
		 public int pageSize ;
		 public JoinGuildListRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(index);
	            netWriter.WriteVaryNum(pageSize);
		 }
		}
}
