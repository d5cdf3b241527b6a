using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Claim state of one activity reward.
	/// </summary>
	public class MissionRewardStruct :BaseReadProtocol{
		public int id ;
		public int status ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			status = netReader.ReadVaryInt();
		}
	}
}
