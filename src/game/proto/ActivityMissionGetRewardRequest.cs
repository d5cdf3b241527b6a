/*
 * Serializes a request to claim an activity mission's reward: the activity ID string, then the
 * mission ID integer. The server must read the fields in this same order.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityMissionGetRewardRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //活动ID
        public string activityId;
        //任务ID
        public int missionId;

        public ActivityMissionGetRewardRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.activityId);
            netWriter.WriteVaryNum(this.missionId);

        }
	}
}
