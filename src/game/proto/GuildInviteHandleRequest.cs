/*
 * Writes inviteId as a long with WriteInt64, then status with WriteVaryNum; the reader must use
 * the matching read for each.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GuildInviteHandleRequest : BaseWriteProtocol {
		 public long inviteId ;
		 public int status ;
		 public GuildInviteHandleRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteInt64(inviteId);
	            netWriter.WriteVaryNum(status);
		 }
		}
}
