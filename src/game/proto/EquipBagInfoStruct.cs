/*
 * Decodes an equipment summary: an id string, then level and war power as varints.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipBagInfoStruct :BaseReadProtocol{
		public string id ;//装备ID
		public int equipLv ;//装备等级
		public int warPower ;//装备战力
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			equipLv = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
		}
	}
}
