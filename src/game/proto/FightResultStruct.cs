/*
 * Decodes a battle result in this order: the attacker and defender role lists, the outcome and
 * round counters, and the list of actions. After these come the result type, the top speed and a
 * name. Each list is sent as a count followed by that many elements, and each nested element reads
 * itself from the same reader.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
namespace game.proto
{
	// 战斗返回
	public class FightResultStruct : BaseReadProtocol
	{
		public List<FightRoleStruct> atkList; // 攻击列表
		public List<FightRoleStruct> dcList; // 防御列表
		public int win; // 1 = 己方胜 2 = 敌方胜
		public int bout; // 当前回合
		public int maxBout; // 最大回合
		public List<RoleActStruct> actList; // 机器人行动列表
		public int type; // 1 =正常流程战斗 2 =跳过战报直接胜利
		public int maxSpeed; // 最大速度
		public string name; // 怪物名称
		public FightResultStruct()
		{
			atkList = new List<FightRoleStruct>();
			dcList = new List<FightRoleStruct>();
			actList = new List<RoleActStruct>();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// A count of zero or less skips the loop and leaves the list empty. Read appends
			// without clearing, so the lists keep any entries from an earlier Read on this
			// instance.
			int atkListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < atkListCount; i++)
			{
				FightRoleStruct baseReadProtocol = new FightRoleStruct();
				baseReadProtocol.Read(netReader);
				atkList.Add(baseReadProtocol);
			}
			int dcListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < dcListCount; i++)
			{
				FightRoleStruct baseReadProtocol = new FightRoleStruct();
				baseReadProtocol.Read(netReader);
				dcList.Add(baseReadProtocol);
			}
			win = netReader.ReadVaryInt();
			bout = netReader.ReadVaryInt();
			maxBout = netReader.ReadVaryInt();
			int actListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < actListCount; i++)
			{
				RoleActStruct baseReadProtocol = new RoleActStruct();
				baseReadProtocol.Read(netReader);
				actList.Add(baseReadProtocol);
			}
			type = netReader.ReadVaryInt();
			maxSpeed = netReader.ReadVaryInt();
			name = netReader.ReadString16();
		}
	}
}
