/*
 * Sends the string id as the only field, written with WriteString16.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class MonsterFightResultRequest : BaseWriteProtocol {
		 public string id ;
		 public MonsterFightResultRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteString16(id);
		 }
		}
}
