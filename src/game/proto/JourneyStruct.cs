using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Reset and remaining counts of one journey boss.
	/// </summary>
	public class JourneyStruct :BaseReadProtocol{
		public int minutiaId ;
		public int resetCount ;
		public int residueCount ;
		public override void Read (NetReaderStream netReader) {
			minutiaId = netReader.ReadVaryInt();
			resetCount = netReader.ReadVaryInt();
			residueCount = netReader.ReadVaryInt();
		}
	}
}
