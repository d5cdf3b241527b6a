/*
 * Sends guildId as a long through WriteInt64, the only field of the request.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class JoinGuildRequest : BaseWriteProtocol {
		 public long guildId ;
		 public JoinGuildRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteInt64(guildId);
		 }
		}
}
