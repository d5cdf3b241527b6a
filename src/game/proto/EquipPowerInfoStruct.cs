/*
 * Decodes an equipment id string followed by its war power varint.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipPowerInfoStruct :BaseReadProtocol{
		public string id ;//装备ID
		public int warPower ;//装备战力
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			warPower = netReader.ReadVaryInt();
		}
	}
}
