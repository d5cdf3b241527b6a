/*
 * Submits a sign-in for one day: the activity ID string, the day index, then the sign-in type. The
 * type selects normal, double or make-up signing.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class StartSignInRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //活动ID
        public string activityId;
        //第几天 s_sign的INDEX字段
        public int index;
        //0正常签到 1双倍签到 2补签
        public int type;

        public StartSignInRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.activityId);
            netWriter.WriteVaryNum(this.index);
            netWriter.WriteVaryNum(this.type);

        }
	}
}
