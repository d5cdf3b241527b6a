/*
 * Reads one integer, type, as the entire response body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class PVPFightResultResponse : BaseReadProtocol {
		 public int type ;
		 public PVPFightResultResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.type = netReader.ReadVaryInt();
		 }
		}
}
