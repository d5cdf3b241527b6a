/*
 * Decodes one skill hit on a role. It reads the role id, hit status, type and amount, then two
 * count-prefixed lists of triggered and chained skill ids.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
namespace game.proto
{
	// 技能伤害
	public class HarmStruct : BaseReadProtocol
	{
		public int id; // 角色ID
		public int status; // 状态 0失败 1命中 2未命中 3暴击 4免疫 5反击 6格挡 7吸血 8抵抗
		public int type; // 治疗类型 1 = 战斗 2 = aoe
		public int harm; // 伤害值
		public List<int> triggerList; // 触发技能ID
		public List<int> otherList; // 连锁技能ID
		public HarmStruct()
		{
			triggerList = new List<int>();
			otherList = new List<int>();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadVaryInt();
			status = netReader.ReadVaryInt();
			type = netReader.ReadVaryInt();
			harm = netReader.ReadVaryInt();
			// Each list is a count followed by that many ReadVaryInt values. A count of zero or
			// less reads nothing and leaves the list empty.
			int triggerListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < triggerListCount; i++)
			{
				int temp = netReader.ReadVaryInt();
				triggerList.Add(temp);
			}
			int otherListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < otherListCount; i++)
			{
				int temp = netReader.ReadVaryInt();
				otherList.Add(temp);
			}
		}
	}
}
