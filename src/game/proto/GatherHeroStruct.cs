/*
 * Decodes a per-hero draw limit: the hero config id followed by its drawable card count.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 聚义厅 策划配置 周期内英雄可抽取上限
	public class GatherHeroStruct : BaseReadProtocol
	{
		public int heroId; // 英雄配置ID
		public int draw; // 可抽取英雄卡牌数量
		public GatherHeroStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroId = netReader.ReadVaryInt();
			draw = netReader.ReadVaryInt();
		}
	}
}
