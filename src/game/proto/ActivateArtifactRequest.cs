/*
 * Serializes the index field as the whole body of an outgoing message, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ActivateArtifactRequest : BaseWriteProtocol {
		 public int index ;
		 public ActivateArtifactRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(index);
		 }
		}
}
