/*
 * Asks for one auction lot's details by sending its auction ID string.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class AuctionInfoRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //拍卖ID
        public string id;

        public AuctionInfoRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.id);

        }
	}
}
