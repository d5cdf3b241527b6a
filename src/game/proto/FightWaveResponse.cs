/*
 * Fills the fightResult made in the constructor from the stream; the response has no other fields.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightWaveResponse : BaseReadProtocol {
		 public FightStruct fightResult ;
		 public FightWaveResponse() {
		 fightResult = new FightStruct();		 }
		 override public void Read(NetReaderStream netReader) {
            	this.fightResult.Read(netReader);
		 }
		}
}
