/*
 * Writes the keyword string first, then index and pageSize as integers; the reader takes them in
 * the same order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GuildListRequest : BaseWriteProtocol {
		 public string keyword ;
		 public int index ;
		 public int pageSize ;
		 public GuildListRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteString16(keyword);
	            netWriter.WriteVaryNum(index);
	            netWriter.WriteVaryNum(pageSize);
		 }
		}
}
