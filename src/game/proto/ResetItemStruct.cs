using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// An item returned by a reset or resolve.
	/// </summary>
	public class ResetItemStruct :BaseReadProtocol{
		public int id ;
		public int num ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			num = netReader.ReadVaryInt();
		}
	}
}
