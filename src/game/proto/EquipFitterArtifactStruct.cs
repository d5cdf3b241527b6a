/*
 * Decodes an artifact's fitting state: its id and hero bag id as strings, followed by a varint
 * wear flag.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipFitterArtifactStruct :BaseReadProtocol{
		public string id ;//法宝ID
		public string heroBagId ;//法宝英雄背包Id
		public int haveWear ;//0未装备 1已装备
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			heroBagId= netReader.ReadString16();
			haveWear = netReader.ReadVaryInt();
		}
	}
}
