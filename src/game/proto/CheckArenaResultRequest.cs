/*
 * Submits an arena fight for checking by sending only the opponent's ID string.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class CheckArenaResultRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //对手ID 有ID走打玩家，没ID走打机器人
        public string id;

        public CheckArenaResultRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.id);

        }
	}
}
