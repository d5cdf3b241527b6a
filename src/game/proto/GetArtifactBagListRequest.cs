/*
 * Requests the artifact bag contents. Write sends no fields.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetArtifactBagListRequest : com.fentavan.net.socket.BaseWriteProtocol{

        public GetArtifactBagListRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){


        }
	}
}
