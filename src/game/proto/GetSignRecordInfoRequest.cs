/*
 * Requests an activity's sign-in record by sending the activity ID string.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetSignRecordInfoRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //活动ID
        public string activityId;

        public GetSignRecordInfoRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.activityId);

        }
	}
}
