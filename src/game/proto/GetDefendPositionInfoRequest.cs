/*
 * Requests an opponent's defensive lineup, sending the opponent ID string as the only field.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetDefendPositionInfoRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //对手ID
        public string id;

        public GetDefendPositionInfoRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.id);

        }
	}
}
