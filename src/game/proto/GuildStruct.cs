/*
 * Decodes a guild's full details in one fixed sequence: id, icon, name, level, headcount, leader
 * name, points, funds, contact string, notice and the day activity figure. id and capital are the
 * only 64-bit reads. The four strings are mixed in among the integers.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 帮派详细信息
	public class GuildStruct : BaseReadProtocol
	{
		public long id; // id
		public int iconId; // 头像
		public string name; // 帮派名字
		public int lv; // 帮派等级
		public int num; // 帮派人数
		public string commander; // 帮主名字
		public int bonusPoints; // 积分
		public long capital; // 资金
		public string weixin; // 微信
		public string notice; // 公告
		public int dayActive; // 玩家昨日活跃度
		public GuildStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadInt64();
			iconId = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			lv = netReader.ReadVaryInt();
			num = netReader.ReadVaryInt();
			commander = netReader.ReadString16();
			bonusPoints = netReader.ReadVaryInt();
			capital = netReader.ReadInt64();
			weixin = netReader.ReadString16();
			notice = netReader.ReadString16();
			dayActive = netReader.ReadVaryInt();
		}
	}
}
