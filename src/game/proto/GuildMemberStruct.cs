/*
 * Decodes one guild member row. id, playerId and power are 64-bit reads, and the rest use
 * ReadVaryInt or ReadString16. Online status is read last, after the weekly activity.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 帮派成员
	public class GuildMemberStruct : BaseReadProtocol
	{
		public long id; // id
		public long playerId; // 玩家id
		public string name; // 成员名字
		public int job; // 职务
		public int lv; // 等级
		public long power; // 战力
		public int weekActive; // 周活跃度
		public int status; // 在线 1 = 在线 2 = 离线
		public GuildMemberStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadInt64();
			playerId = netReader.ReadInt64();
			name = netReader.ReadString16();
			job = netReader.ReadVaryInt();
			lv = netReader.ReadVaryInt();
			power = netReader.ReadInt64();
			weekActive = netReader.ReadVaryInt();
			status = netReader.ReadVaryInt();
		}
	}
}
