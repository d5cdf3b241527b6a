/*
 * Decodes a past escort run. It reads Int64 start and end times, a quality varint and a multiplier
 * read with ReadVaryDouble. Then come a count-prefixed EscortMissionStruct list and a
 * count-prefixed CongratulationStruct list. Each mission's own reward list is read inside the
 * first loop, so all of those bytes come before the second count.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EscortOldInfoStruct :BaseReadProtocol{
		public long startTime ;//开始时间
		public long endTime ;//结束时间
		public int quality ;//品质
		public double multiple ;//奖励倍数
		public List<EscortMissionStruct> missionList ;//任务列表
		public List<CongratulationStruct> rewardList ;//奖励
		public EscortOldInfoStruct(){
			missionList = new List<EscortMissionStruct>();
			rewardList = new List<CongratulationStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			startTime = netReader.ReadInt64();
			endTime = netReader.ReadInt64();
			quality = netReader.ReadVaryInt();
			multiple = netReader.ReadVaryDouble();
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					EscortMissionStruct _missionList = new EscortMissionStruct ();
					_missionList.Read(netReader);
					missionList.Add(_missionList);
				}
			}
			{
				// This count is read only after every mission, including its nested rewards, has
				// been consumed. A zero count leaves rewardList empty.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					CongratulationStruct _rewardList = new CongratulationStruct ();
					_rewardList.Read(netReader);
					rewardList.Add(_rewardList);
				}
			}
		}
	}
}
