/*
 * Sends playerId as a long through WriteInt64, the request's only field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GuildInviteRequest : BaseWriteProtocol {
		 public long playerId ;
		 public GuildInviteRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteInt64(playerId);
		 }
		}
}
