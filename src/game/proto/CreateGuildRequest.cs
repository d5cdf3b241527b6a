/*
 * Serializes id, iconId, name and notice, in that order, into one request.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class CreateGuildRequest : BaseWriteProtocol {
		 public long id ;
		 public int iconId ;
		 public string name ;
		 public string notice ;
		 public CreateGuildRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            // id is a long and goes out through WriteInt64; iconId uses WriteVaryNum and both
	            // strings use WriteString16.
	            netWriter.WriteInt64(id);
	            netWriter.WriteVaryNum(iconId);
	            netWriter.WriteString16(name);
	            netWriter.WriteString16(notice);
		 }
		}
}
