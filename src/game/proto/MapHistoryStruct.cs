using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One occupation fight of a map: defender, attacker, winner and time.
	/// </summary>
	public class MapHistoryStruct :BaseReadProtocol{
		public string defName ;
		public string defIcon ;
		public string atkName ;
		public string atkIcon ;
		public int winner ;
		public long time ;
		public override void Read (NetReaderStream netReader) {
			defName = netReader.ReadString16();
			defIcon = netReader.ReadString16();
			atkName = netReader.ReadString16();
			atkIcon = netReader.ReadString16();
			winner = netReader.ReadVaryInt();
			time = netReader.ReadInt64();
		}
	}
}
