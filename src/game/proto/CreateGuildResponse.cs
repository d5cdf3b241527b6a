/*
 * Reads a single integer, msg, as the whole response body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class CreateGuildResponse : BaseReadProtocol {
		 public int msg ;
		 public CreateGuildResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.msg = netReader.ReadVaryInt();
		 }
		}
}
