/*
 * Uses the same three-field layout as EquipFitterArtifactStruct: two strings, then a varint
 * haveWear. Per its comment, a nonzero haveWear holds an id rather than a 0/1 flag.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipFitterEquipStruct :BaseReadProtocol{
		public string id ;//装备ID
		public string heroBagId ;//装备英雄背包Id
		public int haveWear ;//0为穿戴 默认值为0,非0为穿戴了该装备的Id（注：相同装备ID装备类型唯一）
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			heroBagId= netReader.ReadString16();
			haveWear = netReader.ReadVaryInt();
		}
	}
}
