/*
 * The body is one FightStruct. Read delegates to fightStruct, which the constructor allocates so
 * it is never null.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FindFightReportResponse : BaseReadProtocol {
		 public FightStruct fightStruct ;
		 public FindFightReportResponse() {
		 fightStruct = new FightStruct();		 }
		 override public void Read(NetReaderStream netReader) {
            	this.fightStruct.Read(netReader);
		 }
		}
}
