/*
 * Writes six integers, highDifficulty through integral, with the items string last.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmCustomExpeditionRequest : BaseWriteProtocol {
		 public int highDifficulty ;
		 public int storey ;
		 public int buyCount ;
		 public int residueCount ;
		 public int artifactId ;
		 public int integral ;
		 public string items ;
		 public GmCustomExpeditionRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(highDifficulty);
	            netWriter.WriteVaryNum(storey);
	            netWriter.WriteVaryNum(buyCount);
	            netWriter.WriteVaryNum(residueCount);
	            netWriter.WriteVaryNum(artifactId);
	            netWriter.WriteVaryNum(integral);
	            // items is the only field written with WriteString16; it follows all six
	            // WriteVaryNum values, so the receiver reads the string last.
	            netWriter.WriteString16(items);
		 }
		}
}
