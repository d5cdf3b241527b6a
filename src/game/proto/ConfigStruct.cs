/*
 * Decodes the player's per-account configuration snapshot in one pass. Varint scalars and Int64
 * timestamps are interleaved with four count-prefixed lists: mission rewards, reward ids, recharge
 * records and free draw ids. Every field is read in exactly the declared order, so the layout is
 * one long positional sequence. Adding or moving a single read misaligns everything after it.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class ConfigStruct :BaseReadProtocol{
		public int channel ;
		public int todayFirstPayDraw ;//今日自己充值金额刚刚达到 6000,且 首冲领取过，今日可以领取额外抽将机会
		public int firstPayHasDrawTimes ;//已经领取的今日首冲抽奖次数
		public int missionActive ;//新手任务活跃度
		public long time001 ;//时间1
		public long time002 ;//时间2
		public long getRewardTime02 ;
		public long getRewardTime03 ;
		public long getRewardTime04 ;
		public int active001 ;//时间1活跃度
		public int active002 ;//时间2活跃度
		public int status001 ;//时间1领取状态
		public int status002 ;//时间2领取状态
		public List<MissionRewardStruct> status003 ;//完成活跃度状态
		public int speedUp ;
		public int recoveryLevel1 ;
		public int recoveryLevel2 ;
		public int recoveryLevel3 ;
		public int recoveryLevel4 ;
		public int recycle1 ;
		public int recycle2 ;
		public int recycle3 ;
		public int recycle4 ;
		public int recycle5 ;
		public int trusteeship ;
		public int returnMap ;
		public int arenaBattleTimesPay ;//竞技场挑战次数
		public int arenaBattleTimesFree ;//竞技场免费挑战次数
		public int arenaRefreshTimesFree ;//竞技场免费刷新次数
		public int arenaBattleBuyTimes ;//用户计算出玩家竞技场一共增加了多少次挑战次数
		public int arenaBattleFreeTimes ;//用户计算出玩家竞技场一共增加了多少次免费挑战挑战次数
		public int mapJumpTimes ;//玩家可跳层次数
		public int firstTimeAutoBoss ;//玩家是否开启了首次自动挑战BOSS
		public int dailyAutoBoss ;//玩家是否开启了日常挑战BOSS
		public int todayRoleLv ;//今日挑战BOSS，玩家的等级
		public int escortNameSwitch ;//镖师匿名是否开启
		public int escortTimes ;//次数
		public int escortTimesToday ;//今日押镖次数
		public int escortRefreshTimes ;//刷新次数
		public int escortRobTimes ;//揭露剩余次数
		public long escortLastTimeRob ;//角色剩余的冷却时间,单位s
		public long monsterLastTimeChallenge ;//角色剩余的冷却时间,单位s
		public int monsterReward ;//是否领取过奖励
		public int monsterFight ;//竞技是否胜利过
		public int monsterSpendMoney ;//竞技花了多少钱
		public long hangUpStartTime ;
		public List<int> daySumRechargeReward ;//今天的累充奖励获得了哪些东西
		public int todaySumRecharge ;//今天的累充红包
		public List<RechargeRecordStruct> rechargeRecords ;
		public List<int> freeDrawIds ;//已经免费抽过的卡牌信息
		/// <summary>
		/// All four lists are created once here. Read only appends to them, so each list matches a
		/// message's contents only when decoding into a fresh instance.
		/// </summary>
		public ConfigStruct(){
			status003 = new List<MissionRewardStruct>();
			daySumRechargeReward = new List<int>();
			rechargeRecords = new List<RechargeRecordStruct>();
			freeDrawIds = new List<int>();
		}
		public override void Read (NetReaderStream netReader) {
			channel = netReader.ReadVaryInt();
			todayFirstPayDraw = netReader.ReadVaryInt();
			firstPayHasDrawTimes = netReader.ReadVaryInt();
			missionActive = netReader.ReadVaryInt();
			// Eight fields use ReadInt64: these five timestamps, escortLastTimeRob,
			// monsterLastTimeChallenge and hangUpStartTime. Every other scalar is a varint, so
			// changing a field's type also means changing its reader call.
			time001 = netReader.ReadInt64();
			time002 = netReader.ReadInt64();
			getRewardTime02 = netReader.ReadInt64();
			getRewardTime03 = netReader.ReadInt64();
			getRewardTime04 = netReader.ReadInt64();
			active001 = netReader.ReadVaryInt();
			active002 = netReader.ReadVaryInt();
			status001 = netReader.ReadVaryInt();
			status002 = netReader.ReadVaryInt();
			{
				// Despite its scalar-looking name, status003 is a list: a varint count followed by
				// that many MissionRewardStruct records.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					MissionRewardStruct _status003 = new MissionRewardStruct ();
					_status003.Read(netReader);
					status003.Add(_status003);
				}
			}
			// From speedUp through escortRobTimes, every field is a single varint read in
			// declaration order.
			speedUp = netReader.ReadVaryInt();
			recoveryLevel1 = netReader.ReadVaryInt();
			recoveryLevel2 = netReader.ReadVaryInt();
			recoveryLevel3 = netReader.ReadVaryInt();
			recoveryLevel4 = netReader.ReadVaryInt();
			recycle1 = netReader.ReadVaryInt();
			recycle2 = netReader.ReadVaryInt();
			recycle3 = netReader.ReadVaryInt();
			recycle4 = netReader.ReadVaryInt();
			recycle5 = netReader.ReadVaryInt();
			trusteeship = netReader.ReadVaryInt();
			returnMap = netReader.ReadVaryInt();
			arenaBattleTimesPay = netReader.ReadVaryInt();
			arenaBattleTimesFree = netReader.ReadVaryInt();
			arenaRefreshTimesFree = netReader.ReadVaryInt();
			arenaBattleBuyTimes = netReader.ReadVaryInt();
			arenaBattleFreeTimes = netReader.ReadVaryInt();
			mapJumpTimes = netReader.ReadVaryInt();
			firstTimeAutoBoss = netReader.ReadVaryInt();
			dailyAutoBoss = netReader.ReadVaryInt();
			todayRoleLv = netReader.ReadVaryInt();
			escortNameSwitch = netReader.ReadVaryInt();
			escortTimes = netReader.ReadVaryInt();
			escortTimesToday = netReader.ReadVaryInt();
			escortRefreshTimes = netReader.ReadVaryInt();
			escortRobTimes = netReader.ReadVaryInt();
			// These two cooldowns come in as Int64 values, unlike the varint escort counters just
			// before them.
			escortLastTimeRob = netReader.ReadInt64();
			monsterLastTimeChallenge = netReader.ReadInt64();
			monsterReward = netReader.ReadVaryInt();
			monsterFight = netReader.ReadVaryInt();
			monsterSpendMoney = netReader.ReadVaryInt();
			hangUpStartTime = netReader.ReadInt64();
			{
				// daySumRechargeReward holds bare varints rather than records, so the loop reads
				// one int per count.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					var _daySumRechargeReward = netReader.ReadVaryInt();
					daySumRechargeReward.Add(_daySumRechargeReward);
				}
			}
			// todaySumRecharge sits between the two recharge lists. It must be read after the
			// reward ids and before the record count.
			todaySumRecharge = netReader.ReadVaryInt();
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					RechargeRecordStruct _rechargeRecords = new RechargeRecordStruct ();
					_rechargeRecords.Read(netReader);
					rechargeRecords.Add(_rechargeRecords);
				}
			}
			{
				// freeDrawIds is the final field. Read stops after this list and does not check
				// for trailing bytes.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					var _freeDrawIds = netReader.ReadVaryInt();
					freeDrawIds.Add(_freeDrawIds);
				}
			}
		}
	}
}
