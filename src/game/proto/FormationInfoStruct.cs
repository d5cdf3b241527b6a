/*
 * Decodes a formation entry: config id, level and progress as integers, then its string id last,
 * in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 阵型信息
	public class FormationInfoStruct : BaseReadProtocol
	{
		public int beanId; // 阵型配置ID
		public int level; // 等级
		public int progress; // 进度
		public string id; // 唯一ID
		public FormationInfoStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			beanId = netReader.ReadVaryInt();
			level = netReader.ReadVaryInt();
			progress = netReader.ReadVaryInt();
			id = netReader.ReadString16();
		}
	}
}
