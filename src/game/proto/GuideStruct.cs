/*
 * Decodes a guide entry as an integer id and a count, read in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto
{
	// 培养指引(攻略)
	public class GuideStruct : BaseReadProtocol
	{
		public int id; // 唯一ID
		public int num; // 次数
		public GuideStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadVaryInt();
			num = netReader.ReadVaryInt();
		}
	}
}
