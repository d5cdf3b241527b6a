/*
 * Decodes two varints: the equipment id, then the hero id.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipWearStruct :BaseReadProtocol{
		public int equipId ;//装备Id
		public int heroId ;//英雄Id
		public override void Read (NetReaderStream netReader) {
			equipId = netReader.ReadVaryInt();
			heroId = netReader.ReadVaryInt();
		}
	}
}
