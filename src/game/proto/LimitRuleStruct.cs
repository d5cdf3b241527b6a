using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A trigger limit rule of an announcement. The client reads no field of it, so it carries none.
	/// </summary>
	public class LimitRuleStruct :BaseReadProtocol{
		public override void Read (NetReaderStream netReader) {
		}
	}
}
