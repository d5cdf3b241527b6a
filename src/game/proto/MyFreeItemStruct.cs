using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// An entry of the free item list. The client reads no field of it, so it carries none.
	/// </summary>
	public class MyFreeItemStruct :BaseReadProtocol{
		public override void Read (NetReaderStream netReader) {
		}
	}
}
