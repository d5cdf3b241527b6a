/*
 * Reads index and then indexId from the response; swapping the two reads would swap their values.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ClickGridEventResponse : BaseReadProtocol {
		 public int index ;
		 public int indexId ;
		 public ClickGridEventResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.index = netReader.ReadVaryInt();
            this.indexId = netReader.ReadVaryInt();
		 }
		}
}
