/*
 * Decodes one hero's health entry: a string id, then maximum and current health, read in exactly
 * that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 远征玩家血量列表
	public class ExpeditionHeroBloodStruct : BaseReadProtocol
	{
		public string heroUpId; // 英雄穿戴ID
		public int maxHp; // 最大血量
		public int residueHp; // 当前血量
		public ExpeditionHeroBloodStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroUpId = netReader.ReadString16();
			maxHp = netReader.ReadVaryInt();
			residueHp = netReader.ReadVaryInt();
		}
	}
}
