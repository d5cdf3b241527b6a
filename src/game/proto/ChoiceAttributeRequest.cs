/*
 * Sends tableId as the request's single field, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ChoiceAttributeRequest : BaseWriteProtocol {
		 public int tableId ;
		 public ChoiceAttributeRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(tableId);
		 }
		}
}
