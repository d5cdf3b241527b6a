using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One prayer draw result: the item, its bag id, then the hero and intimacy gained.
	/// </summary>
	public class PrayDrawStruct :BaseReadProtocol{
		public int itemId ;
		public int itemAmount ;
		public string bagId ;
		public int heroId ;
		public int intimacy ;
		public override void Read (NetReaderStream netReader) {
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
			bagId = netReader.ReadString16();
			heroId = netReader.ReadVaryInt();
			intimacy = netReader.ReadVaryInt();
		}
	}
}
