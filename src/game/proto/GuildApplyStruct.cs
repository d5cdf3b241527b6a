/*
 * Decodes one guild join request. The two ids and power are read as 64-bit values with ReadInt64,
 * while level and avatar use ReadVaryInt. These field types must stay in step with the sender.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 帮派加入申请
	public class GuildApplyStruct : BaseReadProtocol
	{
		public long applyId; // 申请id
		public long playerId; // 申请人
		public string playerName; // 名字
		public int lv; // 等级
		public long power; // 战力
		public int avatarId; // 玩家头像ID
		public GuildApplyStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			applyId = netReader.ReadInt64();
			playerId = netReader.ReadInt64();
			playerName = netReader.ReadString16();
			lv = netReader.ReadVaryInt();
			power = netReader.ReadInt64();
			avatarId = netReader.ReadVaryInt();
		}
	}
}
