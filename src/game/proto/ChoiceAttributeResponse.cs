/*
 * Response with no body; Read consumes nothing from the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ChoiceAttributeResponse : BaseReadProtocol {
		 public ChoiceAttributeResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
		 }
		}
}
