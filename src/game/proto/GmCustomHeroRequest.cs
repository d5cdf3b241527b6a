/*
 * Writes nine integer fields in declaration order, heroId first and washLv last, each through
 * WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmCustomHeroRequest : BaseWriteProtocol {
		 public int heroId ;
		 public int aptitude ;
		 public int power ;
		 public int spirit ;
		 public int physique ;
		 public int heroLv ;
		 public int awakenLv ;
		 public int rebirthLv ;
		 public int washLv ;
		 public GmCustomHeroRequest() {
		 }
		 /// <summary>
		 /// Every field is always written, so any field left unset goes out as 0, the int default,
		 /// and the reader must take all nine in this sequence.
		 /// </summary>
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(heroId);
	            netWriter.WriteVaryNum(aptitude);
	            netWriter.WriteVaryNum(power);
	            netWriter.WriteVaryNum(spirit);
	            netWriter.WriteVaryNum(physique);
	            netWriter.WriteVaryNum(heroLv);
	            netWriter.WriteVaryNum(awakenLv);
	            netWriter.WriteVaryNum(rebirthLv);
	            netWriter.WriteVaryNum(washLv);
		 }
		}
}
