/*
 * Decodes the reply to a mission reward claim. It reads three integers in a fixed order: the
 * mission ID, a result code, and the reward type.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityMissionGetRewardResponse : com.fentavan.net.socket.BaseReadProtocol{

        //任务ID
        public int missionId;
        //消息
        public int msg;
        //是否特殊奖励 0正常奖励 1特殊奖励
        public int type;

        public ActivityMissionGetRewardResponse(){

        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.missionId = netReader.ReadVaryInt();
            this.msg = netReader.ReadVaryInt();
            this.type = netReader.ReadVaryInt();
        }
    }
}
