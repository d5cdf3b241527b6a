/*
 * Decodes one guild invitation record. It holds the invitee's name and icon and the guild's name
 * and level. Two 64-bit ids come first, then strings and integers in turn.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 帮派邀请记录
	public class GuildInviteStruct : BaseReadProtocol
	{
		public long inviteId; // 邀请id
		public long playerId; // 被邀请人
		public string playerName; // 被邀请人名字
		public int iconId; // 头像id
		public string name; // 帮派名字
		public int lv; // 帮派等级
		public GuildInviteStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			inviteId = netReader.ReadInt64();
			playerId = netReader.ReadInt64();
			playerName = netReader.ReadString16();
			iconId = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			lv = netReader.ReadVaryInt();
		}
	}
}
