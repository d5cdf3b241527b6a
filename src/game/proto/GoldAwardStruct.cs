/*
 * Decodes a hero id with a start and an end draw count, read in that order. Nothing here checks
 * that the start does not exceed the end.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 头衔配置的英雄
	public class GoldAwardStruct : BaseReadProtocol
	{
		public int heroId; // 英雄配置ID
		public int drawStart; // 开始抽取英雄卡牌数量
		public int drawEnd; // 抽取英雄卡牌上限
		public GoldAwardStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroId = netReader.ReadVaryInt();
			drawStart = netReader.ReadVaryInt();
			drawEnd = netReader.ReadVaryInt();
		}
	}
}
