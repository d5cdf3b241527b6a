/*
 * Decodes three varints: breakdown type, level tier and quality, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BreakDownConfigStruct :BaseReadProtocol{
		public int type ;//分解的类型 1装备 2法宝
		public int level ;//1铜 2银 3金
		public int quality ;//品质
		public override void Read (NetReaderStream netReader) {
			type = netReader.ReadVaryInt();
			level = netReader.ReadVaryInt();
			quality = netReader.ReadVaryInt();
		}
	}
}
