/*
 * Reads the single integer win as the entire response body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightPlayOverResponse : BaseReadProtocol {
		 public int win ;
		 public FightPlayOverResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.win = netReader.ReadVaryInt();
		 }
		}
}
