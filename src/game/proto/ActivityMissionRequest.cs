/*
 * Builds the request for an activity's mission list. Its only payload is the activity ID, written
 * as one string.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityMissionRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //活动ID
        public string activityId;

        public ActivityMissionRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.activityId);

        }
	}
}
