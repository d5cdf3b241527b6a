/*
 * Decodes an attribute as an integer id and a floating-point value, in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 属性
	public class HeroAttributeStruct : BaseReadProtocol
	{
		public int attributeId; // 属性ID
		public double attributeValue; // 属性值
		public HeroAttributeStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			attributeId = netReader.ReadVaryInt();
			attributeValue = netReader.ReadVaryDouble();
		}
	}
}
