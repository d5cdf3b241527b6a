/*
 * Requests the player's own auction listings with an empty payload.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class MyAuctionListRequest : com.fentavan.net.socket.BaseWriteProtocol{

        public MyAuctionListRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){


        }
	}
}
