/*
 * Decodes an activity's mission list: a 64-bit end time, then a count, then that many mission
 * entries, each parsed by its own Read from the same stream.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityMissionResponse : com.fentavan.net.socket.BaseReadProtocol{

        //结束时间
        public long endTime;
        //任务列表
        public List<ActivityMissionStruct> missionList;

        public ActivityMissionResponse(){

            // The list is created here so that Read can append to it directly; a count of zero
            // leaves it empty rather than null.
            this.missionList = new List<ActivityMissionStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.endTime = netReader.ReadInt64();
            int missionListLen = netReader.ReadVaryInt();
            for(int missionListIdx = 0;missionListIdx < missionListLen;missionListIdx++){
                ActivityMissionStruct missionListPerData = new ActivityMissionStruct();
                missionListPerData.Read(netReader);
                missionList.Add(missionListPerData);
            }
        }
    }
}
