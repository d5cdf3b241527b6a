/*
 * Requests the player's items for one auction mode, sending only the mode integer.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class MyFreeItemRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //0竞拍出价 1一口价
        public int type;

        public MyFreeItemRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteVaryNum(this.type);

        }
	}
}
