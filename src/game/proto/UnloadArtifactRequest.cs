/*
 * Removes the artifact from a hero, sending only the hero's bag ID string.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class UnloadArtifactRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //英雄背包ID
        public string heroBagId;

        public UnloadArtifactRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.heroBagId);

        }
	}
}
