/*
 * Reads a single integer, msg, as the response body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GuildInviteHandleResponse : BaseReadProtocol {
		 public int msg ;
		 public GuildInviteHandleResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.msg = netReader.ReadVaryInt();
		 }
		}
}
