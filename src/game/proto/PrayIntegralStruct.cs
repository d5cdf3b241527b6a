using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Claim state of one prayer points box.
	/// </summary>
	public class PrayIntegralStruct :BaseReadProtocol{
		public int integral ;
		public int status ;
		public override void Read (NetReaderStream netReader) {
			integral = netReader.ReadVaryInt();
			status = netReader.ReadVaryInt();
		}
	}
}
