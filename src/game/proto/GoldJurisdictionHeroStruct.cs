/*
 * Decodes one governed player's entry: a name string followed by a hero id and a function id, in
 * that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 头衔管辖的玩家
	public class GoldJurisdictionHeroStruct : BaseReadProtocol
	{
		public string playerName; // 玩家名称
		public int heroId; // 英雄ID
		public int functionId; // 聚义厅功能ID
		public GoldJurisdictionHeroStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			playerName = netReader.ReadString16();
			heroId = netReader.ReadVaryInt();
			functionId = netReader.ReadVaryInt();
		}
	}
}
