/*
 * Equips an artifact on a hero, sending the hero's bag ID first and the artifact's bag ID second.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class WearArtifactRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //英雄背包ID
        public string heroBagId;
        //神器背包ID
        public string bagId;

        public WearArtifactRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.heroBagId);
            netWriter.WriteString16(this.bagId);

        }
	}
}
