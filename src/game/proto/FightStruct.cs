/*
 * Decodes a battle state. Like FightResultStruct, it carries attacker and defender role lists, the
 * outcome, rounds, actions, type, top speed and a name. It also adds a leading battle id and a
 * team id placed between the role lists and the outcome. At the end it adds a next-actor record, a
 * countdown and both sides' total power. The two layouts differ in field positions as well as
 * content, so neither type can decode the other's bytes.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
namespace game.proto
{
	// 战斗返回
	public class FightStruct : BaseReadProtocol
	{
		public int fightId; // 战斗ID
		public List<FightRoleStruct> atkList; // 攻击列表
		public List<FightRoleStruct> dcList; // 防御列表
		public int teamId; // 我方站位阵容ID
		public int win; // 1 = 己方胜 2 = 敌方胜
		public int bout; // 当前回合
		public int maxBout; // 最大回合
		public List<RoleActStruct> actList; // 机器人行动列表
		public int type; // 1 =正常流程战斗 2 =跳过战报直接胜利
		public int maxSpeed; // 最大速度
		public string name; // 怪物名称
		public NextRoleActStruct actRole; // 行动完成后下一个回合的角色
		public int time; // 有回合的时候进行倒计时
		public int atkFightPower; // 攻击方总战力
		public int dcFightPower; // 防守方总战力
		public FightStruct()
		{
			atkList = new List<FightRoleStruct>();
			dcList = new List<FightRoleStruct>();
			actList = new List<RoleActStruct>();
			actRole = new NextRoleActStruct();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// fightId is the first value on the wire and comes ahead of the attacker count.
			fightId = netReader.ReadVaryInt();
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
			teamId = netReader.ReadVaryInt();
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
			// actRole is created once in the constructor and filled in place here, so it is never
			// null after construction.
			actRole.Read(netReader);
			time = netReader.ReadVaryInt();
			atkFightPower = netReader.ReadVaryInt();
			dcFightPower = netReader.ReadVaryInt();
		}
	}
}
