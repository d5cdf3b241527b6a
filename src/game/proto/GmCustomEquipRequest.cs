/*
 * Writes equipId, quality, equipLv, equipStar and amount, in that order, as five WriteVaryNum
 * values; the receiver depends on this exact sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmCustomEquipRequest : BaseWriteProtocol {
		 public int equipId ;
		 public int quality ;
		 public int equipLv ;
		 public int equipStar ;
		 public int amount ;
		 public GmCustomEquipRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(equipId);
	            netWriter.WriteVaryNum(quality);
	            netWriter.WriteVaryNum(equipLv);
	            netWriter.WriteVaryNum(equipStar);
	            netWriter.WriteVaryNum(amount);
		 }
		}
}
