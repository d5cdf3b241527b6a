/*
 * Decodes one NPC health entry keyed by position rather than by id, reading position, maximum and
 * current health in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// Npc血量列表
	public class ExpeditionNpcBloodStruct : BaseReadProtocol
	{
		public int index; // 位置
		public int maxHp; // 最大血量
		public int residueHp; // 当前血量
		public ExpeditionNpcBloodStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			index = netReader.ReadVaryInt();
			maxHp = netReader.ReadVaryInt();
			residueHp = netReader.ReadVaryInt();
		}
	}
}
