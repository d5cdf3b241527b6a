/*
 * Decodes one combatant in a battle: fourteen scalar fields in a fixed order, then four
 * count-prefixed lists of buffs, passive skills, skills and skill cooldowns. FightResultStruct and
 * FightStruct build one of these for each entry of their attack and defence lists and pass it the
 * shared reader. Any change to this layout therefore shifts every field read after it.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
namespace game.proto
{
	// 战斗角色
	public class FightRoleStruct : BaseReadProtocol
	{
		public int camp; // 阵营 1 = 攻击方 2 = 防守方
		public int id; // ID
		public int configId; // 配置ID
		public int rank; // 战斗位置
		public int index; // 行动顺序
		public int type; // 1 = 敌方 2 = 己方主角 3 = 己方佣兵
		public string name; // 名称
		public int hp; // 血量
		public int mp; // 怒气值
		public int maxHp; // 最大血量
		public int lv; // 等级
		public int sp; // 战斗位置速度
		public int quality; // 英雄品质
		public int distance; // 距离怪物站位距离
		public List<BuffStruct> buffList; // buff
		public List<int> triggerList; // 被动技能
		public List<int> skillList; // 技能
		public List<int> skillCdList; // 技能cd
		public FightRoleStruct()
		{
			buffList = new List<BuffStruct>();
			triggerList = new List<int>();
			skillList = new List<int>();
			skillCdList = new List<int>();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			camp = netReader.ReadVaryInt();
			id = netReader.ReadVaryInt();
			configId = netReader.ReadVaryInt();
			rank = netReader.ReadVaryInt();
			index = netReader.ReadVaryInt();
			type = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			hp = netReader.ReadVaryInt();
			mp = netReader.ReadVaryInt();
			maxHp = netReader.ReadVaryInt();
			lv = netReader.ReadVaryInt();
			sp = netReader.ReadVaryInt();
			quality = netReader.ReadVaryInt();
			distance = netReader.ReadVaryInt();
			// Each buff is a nested BuffStruct that reads its own fields from the stream before
			// the next count is read.
			int buffListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < buffListCount; i++)
			{
				BuffStruct baseReadProtocol = new BuffStruct();
				baseReadProtocol.Read(netReader);
				buffList.Add(baseReadProtocol);
			}
			int triggerListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < triggerListCount; i++)
			{
				int temp = netReader.ReadVaryInt();
				triggerList.Add(temp);
			}
			// skillList and skillCdList arrive as separate lists. Nothing here checks that their
			// counts match, so pairing them by index relies on what the sender wrote.
			int skillListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < skillListCount; i++)
			{
				int temp = netReader.ReadVaryInt();
				skillList.Add(temp);
			}
			int skillCdListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < skillCdListCount; i++)
			{
				int temp = netReader.ReadVaryInt();
				skillCdList.Add(temp);
			}
		}
	}
}
