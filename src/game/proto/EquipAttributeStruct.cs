/*
 * Decodes one attribute: id, value, type, match id and cap. The value and cap are read with
 * ReadVaryDouble and the other three with ReadVaryInt.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipAttributeStruct :BaseReadProtocol{
		public int attributeId ;//洗练属性Id
		public double attributeValue ;//属性数值
		public int attributeType ;//属性类型，0静态数值，1属性百分比
		public int matchId ;//属性Id
		public double maxValue ;//洗练属性参数属性数值上限
		public override void Read (NetReaderStream netReader) {
			attributeId = netReader.ReadVaryInt();
			attributeValue = netReader.ReadVaryDouble();
			attributeType = netReader.ReadVaryInt();
			matchId = netReader.ReadVaryInt();
			maxValue = netReader.ReadVaryDouble();
		}
	}
}
