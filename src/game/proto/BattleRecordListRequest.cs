/*
 * Requests the battle record list. Write emits nothing, so the message has no payload.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class BattleRecordListRequest : com.fentavan.net.socket.BaseWriteProtocol{

        public BattleRecordListRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){


        }
	}
}
