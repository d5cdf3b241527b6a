/*
 * Decodes the resulting lock state as the bag ID followed by the flag: the same two fields, in the
 * same order, as the request.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class LockArtifactResponse : com.fentavan.net.socket.BaseReadProtocol{

        //神器背包唯一ID
        public string bagId;
        //是否锁定 0否 1是
        public int haveLock;

        public LockArtifactResponse(){

        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.bagId = netReader.ReadString16();
            this.haveLock = netReader.ReadVaryInt();
        }
    }
}
