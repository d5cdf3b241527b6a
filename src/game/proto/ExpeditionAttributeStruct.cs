/*
 * Decodes an attribute as an integer id followed by a floating-point value, read in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 装备属性
	public class ExpeditionAttributeStruct : BaseReadProtocol
	{
		public int attributeId; // 属性ID
		public double attributeValue; // 属性值
		public ExpeditionAttributeStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			attributeId = netReader.ReadVaryInt();
			attributeValue = netReader.ReadVaryDouble();
		}
	}
}
