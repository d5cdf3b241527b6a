using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One mission: its id and type, then progress and status.
	/// </summary>
	public class MissionStruct :BaseReadProtocol{
		public int mid ;
		public int type ;
		public int progress ;
		public int status ;
		public override void Read (NetReaderStream netReader) {
			mid = netReader.ReadVaryInt();
			type = netReader.ReadVaryInt();
			progress = netReader.ReadVaryInt();
			status = netReader.ReadVaryInt();
		}
	}
}
