/*
 * The whole body is one FightStruct, which its own Read fills in place on the instance the
 * constructor created.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightResultResponse : BaseReadProtocol {
		 public FightStruct fightResult ;
		 public FightResultResponse() {
		 fightResult = new FightStruct();		 }
		 override public void Read(NetReaderStream netReader) {
            	this.fightResult.Read(netReader);
		 }
		}
}
