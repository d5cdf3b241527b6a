using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Claim state of one nobility reward.
	/// </summary>
	public class NobilityStruct :BaseReadProtocol{
		public int nobilityId ;
		public int draw ;
		public override void Read (NetReaderStream netReader) {
			nobilityId = netReader.ReadVaryInt();
			draw = netReader.ReadVaryInt();
		}
	}
}
