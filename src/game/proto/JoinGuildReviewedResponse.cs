/*
 * Reads the single integer msg from the response.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class JoinGuildReviewedResponse : BaseReadProtocol {
		 public int msg ;
		 public JoinGuildReviewedResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.msg = netReader.ReadVaryInt();
		 }
		}
}
