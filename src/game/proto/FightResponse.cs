/*
 * Reads wave first, then hands the rest of the stream to fightResult.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightResponse : BaseReadProtocol {
		 public int wave ;
		 public FightStruct fightResult ;
		 public FightResponse() {
		 // fightResult is created here so that Read can fill it in place.
		 fightResult = new FightStruct();		 }
		 override public void Read(NetReaderStream netReader) {
            this.wave = netReader.ReadVaryInt();
            	this.fightResult.Read(netReader);
		 }
		}
}
