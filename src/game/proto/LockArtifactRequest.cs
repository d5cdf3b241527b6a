/*
 * Sets an artifact's lock state, sending the bag ID string and then the lock flag integer.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class LockArtifactRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //神器背包ID
        public string bagId;
        //是否锁定 0否 1是
        public int haveLock;

        public LockArtifactRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.bagId);
            netWriter.WriteVaryNum(this.haveLock);

        }
	}
}
