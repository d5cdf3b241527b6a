/*
 * Fills tableId, index and indexId from an incoming message.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ActivateArtifactResponse : BaseReadProtocol {
		 public int tableId ;
		 public int index ;
		 public int indexId ;
		 public ActivateArtifactResponse() {
		 }
		 /// <summary>
		 /// The reads follow wire order; reordering these calls would put each value into the wrong
		 /// field.
		 /// </summary>
		 override public void Read(NetReaderStream netReader) {
            this.tableId = netReader.ReadVaryInt();
            this.index = netReader.ReadVaryInt();
            this.indexId = netReader.ReadVaryInt();
		 }
		}
}
