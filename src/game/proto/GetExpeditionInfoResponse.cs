/*
 * Decodes seven integers and one double, passRate, in a fixed sequence that must match the
 * sender's.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GetExpeditionInfoResponse : BaseReadProtocol {
		 public int residueDegree ;
		 public int buyDegree ;
		 public int allDifficulty ;
		 public double passRate ;
		 public int highDifficulty ;
		 public int nowDifficulty ;
		 public int storey ;
		 public int totalStorey ;
		 public GetExpeditionInfoResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.residueDegree = netReader.ReadVaryInt();
            this.buyDegree = netReader.ReadVaryInt();
            this.allDifficulty = netReader.ReadVaryInt();
            // passRate is the only value read with ReadVaryDouble. It sits between allDifficulty
            // and highDifficulty, so moving this read would shift every later field.
            this.passRate = netReader.ReadVaryDouble();
            this.highDifficulty = netReader.ReadVaryInt();
            this.nowDifficulty = netReader.ReadVaryInt();
            this.storey = netReader.ReadVaryInt();
            this.totalStorey = netReader.ReadVaryInt();
		 }
		}
}
