/*
 * Serializes an activity shop purchase as two strings: the activity ID, then the unique ID of the
 * shop entry being bought.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityShopBuyRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //活动ID
        public string activityId;
        //唯一ID
        public string soleId;

        public ActivityShopBuyRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.activityId);
            netWriter.WriteString16(this.soleId);

        }
	}
}
