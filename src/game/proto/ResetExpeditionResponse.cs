/*
 * Reads residueDegree, then buyDegree, the reverse of the order BuyExpeditionDegreeResponse uses
 * for the same two names.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class ResetExpeditionResponse : BaseReadProtocol {
		 public int residueDegree ;
		 public int buyDegree ;
		 public ResetExpeditionResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.residueDegree = netReader.ReadVaryInt();
            this.buyDegree = netReader.ReadVaryInt();
		 }
		}
}
