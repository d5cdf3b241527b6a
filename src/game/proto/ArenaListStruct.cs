/*
 * Decodes one arena list entry: four strings read with ReadString16, then six varints, all in
 * field order. The strings come first, so a change to any of them shifts every numeric field that
 * follows.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class ArenaListStruct :BaseReadProtocol{
		public string id ;//竞技场Id
		public string playerId ;//玩家Id
		public string name ;//玩家昵称
		public string avatar ;//头像
		public int sort ;//排行榜排行，-1为暂未上榜
		public int warPower ;//总战斗力
		public int level ;//玩家战力
		public int point ;//竞技场积分
		public int isRobot ;//是否系统机器人
		public int roleLv ;//玩家等级
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			playerId= netReader.ReadString16();
			name= netReader.ReadString16();
			avatar= netReader.ReadString16();
			sort = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
			level = netReader.ReadVaryInt();
			point = netReader.ReadVaryInt();
			isRobot = netReader.ReadVaryInt();
			roleLv = netReader.ReadVaryInt();
		}
	}
}
