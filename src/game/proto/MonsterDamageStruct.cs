using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A player's damage on a monster.
	/// </summary>
	public class MonsterDamageStruct :BaseReadProtocol{
		public string name ;
		public long hp ;
		public override void Read (NetReaderStream netReader) {
			name = netReader.ReadString16();
			hp = netReader.ReadInt64();
		}
	}
}
