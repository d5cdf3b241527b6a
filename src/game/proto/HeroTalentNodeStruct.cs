using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One talent node and its level.
	/// </summary>
	public class HeroTalentNodeStruct :BaseReadProtocol{
		public int id ;
		public int currentLv ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			currentLv = netReader.ReadVaryInt();
		}
	}
}
