/*
 * Requests one battle replay by sending its record ID string.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ShowResultRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //战报ID
        public string id;

        public ShowResultRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.id);

        }
	}
}
