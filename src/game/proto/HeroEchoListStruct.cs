/*
 * Decodes one lineup slot: the map hero id, the echo hero placed there, and a cooldown read as a
 * 64-bit value.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 阵容列表结构
	public class HeroEchoListStruct : BaseReadProtocol
	{
		public string id; // 英雄地图的唯一ID
		public string echoHeroId; // 上阵的回响英雄唯一ID
		public long coolingTime; // 英雄冷却
		public HeroEchoListStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			echoHeroId = netReader.ReadString16();
			coolingTime = netReader.ReadInt64();
		}
	}
}
