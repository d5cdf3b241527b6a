/*
 * Requests the player's own arena info. The message carries no fields.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class MyArenaInfoRequest : com.fentavan.net.socket.BaseWriteProtocol{

        public MyArenaInfoRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){


        }
	}
}
