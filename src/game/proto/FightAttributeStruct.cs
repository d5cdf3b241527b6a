/*
 * Decodes a hero's combat attributes from the stream. Ten whole-number stats come first and are
 * read with ReadVaryInt. Thirteen rate-style stats follow and are read as strings with
 * ReadString16. The read order mirrors the field order and must match the sender exactly, because
 * every field is pulled in sequence from the same reader.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 战斗属性
	public class FightAttributeStruct : BaseReadProtocol
	{
		public int heroId; // 英雄配置ID
		public int warPower; // 战力
		public int heroPower; // 本体战力
		public int hp; // 血量
		public int residueHp; // 当前生命
		public int atk; // 物理攻击
		public int dc; // 物理防御
		public int magicAtk; // 魔法攻击
		public int mdc; // 魔法防御
		public int speed; // 速度
		/// <summary>
		/// From here on the fields hold strings, not numbers, so any arithmetic on them has to
		/// parse them first.
		/// </summary>
		public string criticalRate; // 暴击
		public string resistCriticalOdds; // 暴击抵抗
		public string criticalMultiple; // 暴击系数
		public string counterOdds; // 反击
		public string dodge; // 闪避
		public string hitRate; // 命中
		public string suckBlood; // 吸血
		public string harmMinus; // 伤害减免
		public string angerReply; // 怒气回复
		public string cureEffect; // 治疗效果值
		public string neglectAdc; // 忽略物防
		public string neglectMdc; // 忽略法防
		public string harmRebound; // 伤害反弹
		public FightAttributeStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroId = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
			heroPower = netReader.ReadVaryInt();
			hp = netReader.ReadVaryInt();
			residueHp = netReader.ReadVaryInt();
			atk = netReader.ReadVaryInt();
			dc = netReader.ReadVaryInt();
			magicAtk = netReader.ReadVaryInt();
			mdc = netReader.ReadVaryInt();
			speed = netReader.ReadVaryInt();
			// The reads switch here from integers to strings, so moving a field across this
			// boundary changes how its bytes are decoded.
			criticalRate = netReader.ReadString16();
			resistCriticalOdds = netReader.ReadString16();
			criticalMultiple = netReader.ReadString16();
			counterOdds = netReader.ReadString16();
			dodge = netReader.ReadString16();
			hitRate = netReader.ReadString16();
			suckBlood = netReader.ReadString16();
			harmMinus = netReader.ReadString16();
			angerReply = netReader.ReadString16();
			cureEffect = netReader.ReadString16();
			neglectAdc = netReader.ReadString16();
			neglectMdc = netReader.ReadString16();
			harmRebound = netReader.ReadString16();
		}
	}
}
