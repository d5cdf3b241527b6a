/*
 * Reads two integers, buyDegree then residueDegree, from the response; the read order must match
 * the sender's write order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class BuyExpeditionDegreeResponse : BaseReadProtocol {
		 public int buyDegree ;
		 public int residueDegree ;
		 public BuyExpeditionDegreeResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.buyDegree = netReader.ReadVaryInt();
            this.residueDegree = netReader.ReadVaryInt();
		 }
		}
}
