/*
 * Decodes one ranking row. Two string ids come first, then integers for appearance, equipment and
 * aptitude, then the name string, then five more integers ending with level. Because the name sits
 * in the middle of the record, inserting or moving a field shifts every read after it.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 头衔排行
	public class GoldRankStruct : BaseReadProtocol
	{
		public string id; // 唯一Id
		public string playerId; // 玩家Id
		public int showId; // 形象ID
		public int equipId; // 装备ID
		public int aptitude; // 资质
		public string name; // 名称
		public int warPower; // 战力
		public int robot; // 机器人ID
		public int rankTimes; // 第N次上榜
		public int star; // 星级
		public int level; // 等级
		public GoldRankStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			playerId = netReader.ReadString16();
			showId = netReader.ReadVaryInt();
			equipId = netReader.ReadVaryInt();
			aptitude = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			warPower = netReader.ReadVaryInt();
			robot = netReader.ReadVaryInt();
			rankTimes = netReader.ReadVaryInt();
			star = netReader.ReadVaryInt();
			level = netReader.ReadVaryInt();
		}
	}
}
